// Stand-in for DirectShowLib (no registry here serves it, and this machine has no DirectShow).
// It lists the stand-in camera of AForge.Video.cs and gives its filter, whose settings dialog is a
// plain modal dialog naming the device. Only the names and signatures that frmGalrovoImage uses.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = AForge.Video.DirectShow.FilterCategory.VideoInputDevice;
    }

    public enum VfwCompressDialogs
    {
        Config = 0x01
    }

    public struct FilterInfo
    {
        public string achName;
        public object pGraph;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsCAUUID
    {
        public int cElems;
        public IntPtr pElems;
    }

    public interface IBaseFilter
    {
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    public interface ISpecifyPropertyPages
    {
        int GetPages(out DsCAUUID pPages);
    }

    public interface IAMVfwCompressDialogs
    {
        int ShowDialog(VfwCompressDialogs iDialog, IntPtr hwnd);
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }
    }

    public class DsDevice
    {
        public DsMoniker Mon { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            var devices = new AForge.Video.DirectShow.FilterInfoCollection(filterCategory);
            return devices.ConvertAll(d => new DsDevice { Mon = new DsMoniker(d.Name) }).ToArray();
        }
    }

    public class DsMoniker
    {
        private readonly string _deviceName;

        public DsMoniker(string deviceName)
        {
            _deviceName = deviceName;
        }

        public void BindToObject(object pbc, object pmkToLeft, ref Guid riidResult, out object ppvResult)
        {
            // Ignores its arguments and always yields a StandInFilter. Real DirectShowLib binds
            // the device's COM moniker to the interface named by riidResult.
            ppvResult = new StandInFilter(_deviceName);
        }
    }

    internal class StandInFilter : IBaseFilter, IAMVfwCompressDialogs
    {
        private readonly string _deviceName;

        public StandInFilter(string deviceName)
        {
            _deviceName = deviceName;
        }

        public int QueryFilterInfo(out FilterInfo pInfo)
        {
            pInfo = new FilterInfo { achName = _deviceName };
            return 0;
        }

        public int ShowDialog(VfwCompressDialogs iDialog, IntPtr hwnd)
        {
            // Ignores iDialog and hwnd and shows only a message box. In real DirectShowLib this
            // call opens the device driver's own dialog.
            MessageBox.Show(_deviceName + ": no settings to change on the stand-in camera.", _deviceName + " Properties", MessageBoxButtons.OK);
            return 0;
        }
    }
}
