using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

internal static class LocalizationHelper
{
    /// <summary>
    /// Sets the UI culture and applies the form's resources again to its controls, by name.
    /// </summary>
    public static void ApplyCulture(Form form, string locale)
    {
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(locale);
        ApplyResources(new ComponentResourceManager(form.GetType()), form.Controls);
    }

    private static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection controls)
    {
        foreach (Control control in controls)
        {
            resources.ApplyResources(control, control.Name);
            ApplyResources(resources, control.Controls);
        }
    }
}
