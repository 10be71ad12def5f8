/*
 * Runs frmMain as the main window on an STA thread until it closes.
 */
namespace FruitDrop {
    internal static class Program {
        [System.STAThread]
        private static void Main() {
            System.Windows.Forms.Application.Run(new frmMain());
        }
    }
}
