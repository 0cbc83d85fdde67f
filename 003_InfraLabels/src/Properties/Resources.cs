/*
 * Supplies the label module's OK and Cancel button images from the embedded resource set. One
 * ResourceManager is created on first use, and each image property asks it for its object by name
 * and casts the result to a Bitmap.
 */
namespace Infra.Labels.Properties
{
    /// <summary>
    /// Zasoby modułu (obrazki przycisków OK i Anuluj okna funkcji etykiet), z Infra.Labels.Properties.Resources.resources.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on the first access to any image, and later reads reuse
                // it.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Infra.Labels.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap button_OK
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_OK"); }
        }

        internal static System.Drawing.Bitmap button_Anuluj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_Anuluj"); }
        }
    }
}
