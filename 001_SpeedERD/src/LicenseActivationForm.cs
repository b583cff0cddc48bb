namespace SpeedERD
{
    // The activation window (web token, then ID registration) under the name the main form and StartupForm use.
    public class LicenseActivationForm : ActivationForm
    {
        internal void SetMainForm(frmRelatiQMain main)
        {
            SetParentForm(main);
        }
    }
}
