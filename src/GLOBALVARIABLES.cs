namespace ProjetoTcc
{
    /// <summary>
    /// Holds values shared across the application.
    /// </summary>
    public class GLOBALVARIABLES
    {
        /// <summary>
        /// Shared global value.
        /// </summary>
        public static int OPENFILES;
    }
}
