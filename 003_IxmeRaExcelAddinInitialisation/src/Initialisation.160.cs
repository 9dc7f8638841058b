using IxmeRa.Core.Commands;
using IxmeRa.Core.Formatters;
using IxmeRa.Core.Resources;
using IxmeRa.Core.Scripted.ActivationFunctions;
using IxmeRa.ExcelAddin.Commands;
using IxmeRa.Interfaces;
using IxmeRa.Services;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.ExcelAddIn;
using IxmeRa.UI.Windows.XML.Resources;
using IxmeRa.UI.Windows.XML.ExcelAddIn.Data;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
    }
}
