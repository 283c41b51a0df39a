// Stand-in for the camera maker's .NET SDK (Olympus.OIMA.RyeNET), which drives a real camera.
// This plain stand-in camera "sees" the pictures named by the environment variable
// WEBCAM_PICTURE: one picture file, or a folder whose files it takes in name order, the next one on
// each Capture, cycling. With no such picture there is no camera: CameraCount is 0 and Capture
// throws, as an unreachable camera does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Olympus.OIMA.RyeNET
{
    public enum RYE_EXPOSURE_MODE
    {
    }

    public struct RyeExposureProperty
    {
        public RYE_EXPOSURE_MODE program_mode;
        public int aperture_number_numerator;
        public int aperture_number_denominator;
        public int exposure_time;
        public int brightness;
    }

    public class CRyeNET
    {
        private readonly List<byte[]> pictures = new List<byte[]>();
        private RyeExposureProperty exposure;
        private int nextPicture;

        public event EventHandler CommandDoneEvent;

        public int CurrentCamera { get; set; }

        public int CurrentPicture { get; set; }

        public int CameraCount
        {
            get { return Sources().Length > 0 ? 1 : 0; }
        }

        public bool ConnectCamera
        {
            get { return CameraCount > 0; }
        }

        public int PictureCount
        {
            get { return pictures.Count; }
        }

        public int PictureSize
        {
            get { return CurrentPicture >= 1 && CurrentPicture <= pictures.Count ? pictures[CurrentPicture - 1].Length : 0; }
        }

        public int InitControl()
        {
            return 0;
        }

        public void Capture(int camera, bool wait)
        {
            string[] sources = Sources();
            if (camera < 0 || camera >= sources.Length)
            {
                throw new IOException("camera " + camera + " does not answer");
            }
            pictures.Add(File.ReadAllBytes(sources[nextPicture++ % sources.Length]));
            CurrentPicture = pictures.Count;
            Done("Capture");
        }

        public void EraseLast(int camera)
        {
            if (pictures.Count > 0)
            {
                pictures.RemoveAt(pictures.Count - 1);
            }
        }

        public void GetPicture(int camera, int size, byte[] buffer)
        {
            Array.Copy(pictures[CurrentPicture - 1], buffer, size);
        }

        public void SetExposureProp(int camera, ref RyeExposureProperty property)
        {
            exposure = property;
            Done("SetExposureProp");
        }

        private void Done(string command)
        {
            EventHandler handler = CommandDoneEvent;
            if (handler != null)
            {
                handler(command, EventArgs.Empty);
            }
        }

        // The one camera's pictures: the file the setting names, or the files of its folder.
        private static string[] Sources()
        {
            string path = Environment.GetEnvironmentVariable("WEBCAM_PICTURE");
            if (string.IsNullOrEmpty(path))
            {
                return new string[0];
            }
            if (Directory.Exists(path))
            {
                return Directory.GetFiles(path).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            }
            return File.Exists(path) ? new[] { path } : new string[0];
        }
    }
}
