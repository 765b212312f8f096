/*
 * Describes one ebook by author, title, file paths, type, rating, groups, reading position and
 * publisher, and serializes it field by field under named keys. Writing and reading use the same
 * fourteen keys in a different order. That works because SerializationInfo looks values up by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CapstoneProjectAEReader.Entities.Models
{
    [Serializable]
    public class Ebook : ISerializable
    {
        /// <summary>
        /// Group is a public field, not a property, but it is still saved under the "Group" key. It
        /// and GroupInText are stored separately, and nothing here keeps them in step.
        /// </summary>
        public List<string> Group = new List<string>();
        public int Id { get; set; }
        public string Author { get; set; }
        public string Title { get; set; }
        public string Path { get; set; }
        public string BookmarkPath { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Rating is a byte, so it ranges from 0 to 255. The constructor reads it with typeof(byte)
        /// and unboxes it as a byte.
        /// </summary>
        public byte Rating { get; set; }
        public string GroupInText { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// ImportDate is kept as text, so no date parsing or format check happens on save or load.
        /// </summary>
        public string ImportDate { get; set; }
        public int CurrentPage { get; set; }
        public int PageCount { get; set; }
        public string Publisher { get; set; }
        public Ebook() { }

        public Ebook(SerializationInfo info, StreamingContext ctxt)
        {
            Id = (int)info.GetValue("Id", typeof(int));
            Author = (string)info.GetValue("Author", typeof(string));
            Title = (string)info.GetValue("Title", typeof(string));
            Path = (string)info.GetValue("Path", typeof(string));
            Type = (string)info.GetValue("Type", typeof(string));
            Rating = (byte)info.GetValue("Rating", typeof(byte));
            // This replaces the initializer's empty list with the stored one, which is null if
            // null was saved.
            Group = (List<string>)info.GetValue("Group", typeof(List<string>));
            Description = (string)info.GetValue("Description", typeof(string));
            ImportDate = (string)info.GetValue("ImportDate", typeof(string));
            CurrentPage = (int)info.GetValue("CurrentPage", typeof(int));
            PageCount = (int)info.GetValue("PageCount", typeof(int));
            BookmarkPath = (string)info.GetValue("BookmarkPath", typeof(string));
            GroupInText = (string)info.GetValue("GroupInText", typeof(string));
            Publisher = (string)info.GetValue("Publisher", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Id", Id);
            info.AddValue("Author", Author);
            info.AddValue("Title", Title);
            info.AddValue("Path", Path);
            info.AddValue("Type", Type);
            info.AddValue("Rating", Rating);
            info.AddValue("Group", Group);
            info.AddValue("Description", Description);
            info.AddValue("ImportDate", ImportDate);
            info.AddValue("CurrentPage", CurrentPage);
            info.AddValue("PageCount", PageCount);
            info.AddValue("BookmarkPath", BookmarkPath);
            info.AddValue("GroupInText", GroupInText);
            info.AddValue("Publisher", Publisher);
        }
    }
}
