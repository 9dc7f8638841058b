using IxmeRa.Services;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
    }
}
