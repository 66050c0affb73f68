/*
 * Code-behind for a WPF UserControl whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using DalsaTor.Animations;

namespace DalsaTor.TouchpadViews
{
    /// <summary>
    /// Interaction logic for TouchpadSensitivitySettingsView.xaml
    /// </summary>
    public partial class TouchpadSensitivitySettingsView : UserControl
    {
        public TouchpadSensitivitySettingsView()
        {
            // InitializeComponent builds the elements declared in the paired XAML, so named
            // elements are null until it runs.
            InitializeComponent();      
        }
    }
}
