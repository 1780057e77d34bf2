/*
 * Declares only a callback type that receives an int index and an ineCode string.
 */
using System.Windows.Forms;

using winIneDB;

namespace winIneDB {
    /// <summary>
    /// Any void method taking (int, string) can be assigned or combined here.
    /// </summary>
    public delegate void ChangeFlashIneCode(int index, string ineCode);
}
