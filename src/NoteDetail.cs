/*
 * Ties a note id to a book id and page number, with a creation-date string and a description, and
 * serializes the five fields by name. The note id is written and read under "NoteId" even though
 * the property is spelled Noteid. The key string, not the member name, is what must stay fixed.
 */
using System;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{

    [Serializable]
    public class NoteDetail : ISerializable
    {
        public NoteDetail() { }
        private int _noteid;

        private int _bookid;

        /// <summary>
        /// The creation date is a plain string that is stored and restored without parsing, so any
        /// format a caller sets is kept as is.
        /// </summary>
        private string _createdate;

        private string _description;

        /// <summary>
        /// There is no range check, so zero or negative page numbers are accepted and saved.
        /// </summary>
        private int _pageNumber;

        public int Noteid
        {
            get
            {
                return _noteid;
            }
            set
            {
                _noteid = value;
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

        public string Createdate
        {
            get
            {
                return _createdate;
            }
            set
            {
                _createdate = value;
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

        public int PageNumber
        {
            get
            {
                return _pageNumber;
            }
            set
            {
                _pageNumber = value;
            }
        }

        /// <summary>
        /// This uses the same key "NoteId" as Note. Each object gets its own SerializationInfo, so
        /// the keys do not clash.
        /// </summary>
        public NoteDetail(SerializationInfo info, StreamingContext ctxt)
        {
            _noteid = (int)info.GetValue("NoteId", typeof(int));
            _bookid = (int)info.GetValue("Bookid", typeof(int));
            _createdate = (string)info.GetValue("Createdate", typeof(string));
            _description = (string)info.GetValue("Description", typeof(string));
            _pageNumber = (int)info.GetValue("PageNumber", typeof(int));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("NoteId", _noteid);
            info.AddValue("Bookid", _bookid);
            info.AddValue("Createdate", _createdate);
            info.AddValue("Description", _description);
            info.AddValue("PageNumber", _pageNumber);
        }
    }

}
