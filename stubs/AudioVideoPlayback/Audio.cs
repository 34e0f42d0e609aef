// Stand-in for Managed DirectX's Microsoft.DirectX.AudioVideoPlayback, which drives a Windows
// sound device and is served by no registry. It makes no sound: it reads a WAV file's length and
// keeps the play position on a clock, with only the members that PeltaRio calls.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public enum SeekPositionFlags
    {
        AbsolutePositioning
    }

    public class Audio : IDisposable
    {
        private readonly double duration;
        private readonly Stopwatch clock = new Stopwatch();
        private double start;
        private bool paused;
        private int volume;

        public event EventHandler Starting;
        public event EventHandler Ending;

        private Audio(double duration)
        {
            this.duration = duration;
        }

        /// <summary>
        /// Opens a WAV file; its length is the data chunk's size over the bytes per second.
        /// </summary>
        public static Audio FromFile(string fileName)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                string riff = Encoding.ASCII.GetString(reader.ReadBytes(12));
                if (!riff.StartsWith("RIFF") || !riff.EndsWith("WAVE"))
                    throw new InvalidDataException("The file format of " + fileName + " cannot be played.");
                int byteRate = 0;
                while (true)
                {
                    string chunk = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int size = reader.ReadInt32();
                    if (chunk == "data" && byteRate > 0)
                        return new Audio((double)size / byteRate);
                    if (chunk == "fmt ")
                    {
                        reader.ReadBytes(8);
                        byteRate = reader.ReadInt32();
                        size -= 12;
                    }
                    // Chunks are padded to an even size.
                    reader.ReadBytes(size + (size & 1));
                }
            }
        }

        /// <summary>Length in seconds.</summary>
        public double Duration
        {
            get { return duration; }
        }

        /// <summary>Position in seconds.</summary>
        public double CurrentPosition
        {
            get
            {
                CheckEnd();
                return start + clock.Elapsed.TotalSeconds;
            }
        }

        public bool Playing
        {
            get
            {
                CheckEnd();
                return clock.IsRunning;
            }
        }

        public bool Paused
        {
            get { return !Playing && paused; }
        }

        public bool Stopped
        {
            get { return !Playing && !paused; }
        }

        /// <summary>At the end of the track, playback stops and Ending is raised.</summary>
        private void CheckEnd()
        {
            if (clock.IsRunning && start + clock.Elapsed.TotalSeconds >= duration)
            {
                Stop();
                if (Ending != null) Ending(this, EventArgs.Empty);
            }
        }

        /// <summary>Hundredths of a decibel, from -10000 (quietest) to 0 (loudest).</summary>
        public int Volume
        {
            get { return volume; }
            set
            {
                if (value > 0 || value < -10000) throw new ArgumentException("Volume out of range.");
                volume = value;
            }
        }

        /// <summary>Moves to a position given in 100-ns units, kept within the track.</summary>
        public void SeekCurrentPosition(double position, SeekPositionFlags flags)
        {
            start = Math.Max(0, Math.Min(duration, position / 10000000d));
            if (clock.IsRunning) clock.Restart(); else clock.Reset();
        }

        public void Play()
        {
            if (Playing) return;
            paused = false;
            clock.Start();
            if (Starting != null) Starting(this, EventArgs.Empty);
        }

        public void Pause()
        {
            start = CurrentPosition;
            clock.Reset();
            paused = true;
        }

        public void Stop()
        {
            clock.Reset();
            start = 0;
            paused = false;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
