namespace ProjetoTcc
{
    /// <summary>
    /// class application
    /// </summary>
    public partial class Application
    {
        /// <summary>
        /// método nome utilizado para acessar um objeto
        /// </summary>
        /// <returns>Objeto Assemblyinfo</returns>
        internal Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info
        {
            // Keeps the debugger from stepping into this getter.
            [System.Diagnostics.DebuggerHidden]
            get
            {
                // A new AssemblyInfo is built on every read, each describing the assembly that
                // holds this class.
                return new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly());
            }
        }
    }
}

namespace ProjetoTcc.My
{
    /// <summary>
    /// Visual Basic's My for a WPF application: the running application.
    /// </summary>
    internal static class MyWpfExtension
    {
        internal static ProjetoTcc.Application Application
        {
            get
            {
                return (ProjetoTcc.Application)System.Windows.Application.Current;
            }
        }
    }
}
