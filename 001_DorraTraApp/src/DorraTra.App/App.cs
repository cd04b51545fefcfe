using System.Windows;

namespace DorraTra.App;

/// <summary>The program: one main window.</summary>
public sealed class App : Application
{
    [STAThread]
    public static void Main() => new App().Run(new MainWindow());
}
