namespace Drarorix.SystemNucleus.Classes
{
    using Microsoft.VisualBasic.ApplicationServices;

    /// <summary>
    /// A singleton instance of the System Nucleus application.
    /// </summary>
    public class SingleInstanceApplication : WindowsFormsApplicationBase
    {
        /// <summary>
        /// A static object for storing application instance.
        /// </summary>
        static SingleInstanceApplication application;

        /// <summary>
        /// Gets the singleton instance of the application.
        /// </summary>
        /// <value>The singleton instance of the application.</value>
        internal static SingleInstanceApplication Application
        {
            get
            {
                // Created on first access. IsSingleInstance is set before Run is called on it,
                // which is when the setting takes effect.
                if (application == null)
                {
                    application = new SingleInstanceApplication();
                    // A second launch is handed to the running instance instead of opening another
                    // main form.
                    application.IsSingleInstance = true;
                }
                return application;
            }
        }

        /// <summary>
        /// Called when [create main form].
        /// </summary>
        protected override void OnCreateMainForm()
        {
            // Called by the framework during Run to supply the form whose closing ends the
            // application.
            this.MainForm = new taskManMain();
        }

    }
}
