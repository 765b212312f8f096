/*
 * Holds a note's id, content and description. It serializes them under the keys NoteId,
 * NoteContent and Description, and the matching constructor reads them back.
 */
using System;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class Note : ISerializable
    {
        public Note() { }
        private int _noteId;
        private string _noteContent;
        private string _description;

        public int NoteId
        {
            get
            {
                return _noteId;
            }
            set
            {
                _noteId = value;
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

        public string NoteContent
        {
            get
            {
                return _noteContent;
            }
            set
            {
                _noteContent = value;
            }
        }

        /// <summary>
        /// Values are looked up by key, so the constructor may read them in any order. Each key
        /// string must equal the one in GetObjectData, and a missing key throws
        /// SerializationException.
        /// </summary>
        public Note(SerializationInfo info, StreamingContext ctxt)
        {
            _noteId = (int)info.GetValue("NoteId", typeof(int));
            _noteContent = (string)info.GetValue("NoteContent", typeof(string));
            _description = (string)info.GetValue("Description", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("NoteId", _noteId);
            info.AddValue("NoteContent", _noteContent);
            // A null content or description is saved as null and comes back null.
            info.AddValue("Description", _description);
        }
    }
}
