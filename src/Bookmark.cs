/*
 * Holds one bookmark record as seven plain fields behind get/set properties and moves them in and
 * out of .NET runtime serialization by name. GetObjectData writes each field under a string key,
 * and the (SerializationInfo, StreamingContext) constructor reads the same keys back, so the two
 * key lists must stay identical. No value is checked in either direction.
 */
using System;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class Bookmark : ISerializable
    {
        public Bookmark() { }

        /// <summary>
        /// The formatter calls this when deserializing. GetValue throws SerializationException when
        /// a key is absent, so any stream lacking one of these seven keys fails to load instead of
        /// leaving a default.
        /// </summary>
        public Bookmark(SerializationInfo info, StreamingContext ctxt)
        {
            // The key is "BookmarkID" with a capital ID, unlike the property name. It must match
            // the string in GetObjectData exactly, because the key, not the member name, is what
            // links the saved value to this field.
            _bookmarkid = (int)info.GetValue("BookmarkID", typeof(int));
            _bookid = (int)info.GetValue("Bookid", typeof(int));
            _pagenumber = (int)info.GetValue("Pagenumber", typeof(int));
            _description = (string)info.GetValue("Description", typeof(string));
            _isparentbookmark = (bool)info.GetValue("Isparentbookmark", typeof(bool));
            _noc = (int)info.GetValue("Noc", typeof(int));
            _parentid = (int)info.GetValue("Parentid", typeof(int));
        }

        private int _bookmarkid;

        private int _bookid;

        private int _pagenumber;

        private string _description;

        private bool _isparentbookmark;

        private int _noc;

        private int _parentid;

        public int Bookmarkid
        {
            get
            {
                return _bookmarkid;
            }
            set
            {
                _bookmarkid = value;
            }
        }

        public int Bookid
        {
            get
            {
                return _bookid;
            }
            set
            {
                _bookid = value;
            }
        }

        public int Pagenumber
        {
            get
            {
                return _pagenumber;
            }
            set
            {
                _pagenumber = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public bool Isparentbookmark
        {
            get
            {
                return _isparentbookmark;
            }
            set
            {
                _isparentbookmark = value;
            }
        }

        public int Noc
        {
            get
            {
                return _noc;
            }
            set
            {
                _noc = value;
            }
        }

        public int Parentid
        {
            get
            {
                return _parentid;
            }
            set
            {
                _parentid = value;
            }
        }

        /// <summary>
        /// Key order here does not matter to the reader, which looks each value up by name.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("BookmarkID", _bookmarkid);
            info.AddValue("Bookid", _bookid);
            info.AddValue("Pagenumber", _pagenumber);
            // A null Description is stored as null and reads back as null in the constructor.
            info.AddValue("Description", _description);
            info.AddValue("Isparentbookmark", _isparentbookmark);
            info.AddValue("Noc", _noc);
            info.AddValue("Parentid", _parentid);
        }
    }
}
