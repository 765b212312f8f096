/*
 * Holds a group record's id, name and description and serializes the three fields under matching
 * keys. The constructor and GetObjectData must keep the same key strings for stored data to load.
 */
using System;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class EbookGroup : ISerializable
    {
        public EbookGroup() { }
        private int _groupid;
        private string _groupname;
        private string _description;

        public string Groupname
        {
            get
            {
                return _groupname;
            }
            set
            {
                _groupname = value;
            }
        }
        public int Groupid
        {
            get
            {
                return _groupid;
            }
            set
            {
                _groupid = value;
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

        /// <summary>
        /// Reads back each key that GetObjectData writes. A stream missing any of the three fails
        /// with SerializationException rather than leaving a default.
        /// </summary>
        public EbookGroup(SerializationInfo info, StreamingContext ctxt)
        {
            _groupid = (int)info.GetValue("Groupid", typeof(int));
            _groupname = (string)info.GetValue("Groupname", typeof(string));
            _description = (string)info.GetValue("Description", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Groupid is an int, while Ebook.Group holds strings, so no link between a group and
            // its books is made here.
            info.AddValue("Groupid", _groupid);
            info.AddValue("Groupname", _groupname);
            info.AddValue("Description", _description);
        }
    }
}
