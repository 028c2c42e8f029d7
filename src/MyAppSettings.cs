/*
 * Holds settings objects shared process-wide through static fields, plus an enum identifying
 * modules.
 */
using System.Windows.Forms;

namespace VisitorManagementSystem
{
    public static class MyAppSettings
    {
        /// <summary>
        /// These fields start null until some code assigns them.
        /// </summary>
        public static RegModSettings RegModuleSettings;
        public static ExhibitorModSettings ExhibitorModSettings;
        public static IndexSettings IndexModSettings;

        public enum MyModule
        {
            Registration = 1,
            /// <summary>
            /// Implicitly numbered 2.
            /// </summary>
            Exhibitor
        }
    }
}
