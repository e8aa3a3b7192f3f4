/*
 * Starts the Windows Forms program by running the main form that the container from
 * BootStrapper.RegisterComponents resolves.
 */
using System;

namespace GALROVO.Image.Forms
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var container = BootStrapper.RegisterComponents();
            System.Windows.Forms.Application.Run(container.GetInstance<frmGalrovoImage>());
        }
    }
}
