/*
 * Bundles the saved ebooks, groups, bookmarks, notes, note details and one settings object into a
 * single object that is serialized as a unit. GetObjectData hands each collection to the formatter
 * under its own key, and the deserialization constructor restores them by the same keys. Each
 * nested object goes through its own serialization code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class DTO : ISerializable
    {
        /// <summary>
        /// The initializers give a new instance empty lists and a settings object, so callers can
        /// add items without a null check.
        /// </summary>
        private List<Ebook> _ebooks = new List<Ebook>();
        public SettingDetail SettingDetail { get; set; } = new SettingDetail();
        public List<Ebook> Ebooks
        {
            get
            {
                return _ebooks;
            }
            set
            {
                _ebooks = value;
            }
        }

        public List<NoteDetail> NoteDetail { get; set; } = new List<NoteDetail>();

        public List<Note> Note { get; set; } = new List<Note>();

        public List<EbookGroup> EbookGroup { get; set; } = new List<EbookGroup>();

        public List<Bookmark> Bookmark { get; set; } = new List<Bookmark>();

        public DTO() { }

        /// <summary>
        /// Field and property initializers run before this body, so the empty lists are replaced by
        /// whatever was stored, including null if a null list was saved.
        /// </summary>
        public DTO(SerializationInfo info, StreamingContext ctxt)
        {
            EbookGroup = (List<EbookGroup>)info.GetValue("EbookGroup", typeof(List<EbookGroup>));
            Bookmark = (List<Bookmark>)info.GetValue("Bookmark", typeof(List<Bookmark>));
            Note = (List<Note>)info.GetValue("Note", typeof(List<Note>));
            NoteDetail = (List<NoteDetail>)info.GetValue("NoteDetail", typeof(List<NoteDetail>));
            Ebooks = (List<Ebook>)info.GetValue("Ebooks", typeof(List<Ebook>));
            SettingDetail = (SettingDetail)info.GetValue("SettingDetail", typeof(SettingDetail));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("EbookGroup", EbookGroup);
            info.AddValue("Bookmark", Bookmark);
            info.AddValue("Note", Note);
            info.AddValue("NoteDetail", NoteDetail);
            info.AddValue("Ebooks", Ebooks);
            info.AddValue("SettingDetail", SettingDetail);
        }
    }
}
