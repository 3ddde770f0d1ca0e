/*
 * Represents one audio file to be played, holding its full path, its name without extension, an
 * alias string, an attached object of any type, and a short-form path. The path-taking constructor
 * fills all of these, getting the short path through a Windows API wrapper. Clone builds a copy by
 * serializing the instance to a string and deserializing that string into a new AudioModel.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;

using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace AudioPlayWindows
{
    public class AudioModel : ICloneable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlayFile;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ShortPath;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AliasMovie;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _SourceData;
        /// <summary>
        /// Leaves every field null; callers using this constructor must set the properties
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudioModel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudioModel(string file, string alias, object data)
        {
            StringBuilder pathSB;
            // Derived from the full path, so "C:\music\song.mp3" gives "song".
            this.FileName = System.IO.Path.GetFileNameWithoutExtension(file);
            this.AliasMovie = alias;
            this.SourceData = data;
            // PlayFile must be set before the short-path lookup below, which reads it.
            PlayFile = file;
            // The buffer's capacity, 0xFF or 255 characters, is passed as the buffer length so the
            // call knows how much it may write.
            pathSB = new StringBuilder(0xFF);
            int length = pathSB.Capacity;
            BearChildren.WinAPI.WinApiHepler.GetShortPathName(PlayFile, pathSB, length);
            // ShortPath is taken from whatever the lookup wrote into the buffer.
            ShortPath = pathSB.ToString();
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fileName = value;
            }
        }

        public string PlayFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _PlayFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _PlayFile = value;
            }
        }

        public string ShortPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ShortPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ShortPath = value;
            }
        }

        public string AliasMovie
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _AliasMovie;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _AliasMovie = value;
            }

        }

        public object SourceData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _SourceData;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _SourceData = value;
            }
        }
        #region ICloneable 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // The copy comes from a serialization round trip rather than from copying fields, so
            // it holds only what survives that round trip.
            string ap = BearChildren.MyTools.SerializationHelper.GetSerialization(this);
            return BearChildren.MyTools.SerializationHelper.ScriptDeserialize<AudioModel>(ap);
        }

        #endregion
    }
}
