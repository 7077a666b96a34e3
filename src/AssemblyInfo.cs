using System.Windows;

namespace DeepL.Views.Quicky
{
    internal class AssemblyInfo
    {
    }
}
