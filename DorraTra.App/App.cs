using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DorraTra.App;

/// <summary>The program: one main window, and the accent style its dialogs' main buttons take.</summary>
public sealed class App : Application
{
    public App()
    {
        var accent = new Style(typeof(Button));
        accent.Setters.Add(new Setter(Control.BackgroundProperty, new SolidColorBrush(Color.FromRgb(0x25, 0x63, 0xEB))));
        accent.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.White));
        // Dialogs find this style by the key "AccentButtonStyle" through SetResourceReference, so
        // renaming the key here leaves their main buttons unstyled.
        Resources["AccentButtonStyle"] = accent;
    }

    [STAThread]
    public static void Main() => new App().Run(new MainWindow());
}
