/*
 * A definition with no settings beyond those ElementDefinition carries.
 */
namespace IxmeRa.UI.Windows.XML.Elements
{
    public class BreakDefinition : ElementDefinition
    {

    }
}
