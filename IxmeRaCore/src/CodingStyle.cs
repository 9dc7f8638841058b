/*
 * Describes how a coding is drawn: a symbol, whether it is filled, and a colour. No symbol plus a
 * transparent colour means no style, and the colour is persisted only when it is not transparent.
 */
using IxmeRa.Stdlib.Persistence;
using System.Drawing;
using IxmeRa.Stdlib;

namespace IxmeRa.Core
{
    [Persist]
    public class CodingStyle
    {
        public CodingStyle()
        {
            Symbol = Symbols.None;
            // Defaults give an empty style: IsNone is true until a symbol or colour is set.
            Color = Color.Transparent;
        }

        [PersistMember("Symbol")]
        public Symbols Symbol { get; set; }

        [PersistMember("Filled")]
        public bool Filled { get; set; }

        [PersistMember("Color", AppliesWhen="!IsTransparent")]
        public Color Color { get; set; }

        public bool IsNone { get { return Symbol == Symbols.None && IsTransparent; } }
        public bool IsTransparent { get { return Color == Color.Transparent; } }
        public bool HasSymbol { get { return Symbol != Symbols.None; } }
        public bool HasColor { get { return !IsTransparent; } }
    }
}
