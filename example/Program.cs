/*
 * Builds a small library of books, groups, bookmarks, notes and settings, writes it to one file
 * with a single BinaryFormatter call, then reads the file back and prints every record from the
 * loaded copy. The output stream is closed before the file is reopened for reading, so the read
 * sees the whole write. Every printed value comes from the deserialized DTO, so the console output
 * shows what survived the round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CapstoneProjectAEReader.Entities.Models;

namespace CapstoneProjectAEReader.Example
{
    /// <summary>
    /// Saves a small library to a file with BinaryFormatter, loads it back into a new DTO and
    /// prints what came back.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Takes an optional file path as its first argument and ignores any further arguments.
        /// </summary>
        public static void Main(string[] args)
        {
            // With no argument the file is named library.dat inside the temp folder; Path.Combine
            // adds a separator only if GetTempPath did not end with one.
            string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "library.dat");

            // Group holds plain group names, not ids, and nothing checks them against the
            // EbookGroup list; "Favourites" has no group entry below.
            Ebook first = new Ebook { Id = 1, Title = "Dune", Author = "Frank Herbert", Type = "epub", Rating = 5, Group = new List<string> { "Sci-fi", "Favourites" } };
            Ebook second = new Ebook { Id = 2, Title = "Emma", Author = "Jane Austen", Type = "pdf", Rating = 3, Group = new List<string> { "Classics" } };
            DTO library = new DTO();
            library.Ebooks = new List<Ebook> { first, second };
            library.EbookGroup = new List<EbookGroup>
            {
                new EbookGroup { Groupid = 1, Groupname = "Sci-fi", Description = "Science fiction" },
                new EbookGroup { Groupid = 2, Groupname = "Classics", Description = "Old favourites" }
            };
            // The first bookmark is a parent with Noc 1, and the second points back to it through
            // Parentid 1, which matches the first one's Bookmarkid.
            library.Bookmark = new List<Bookmark>
            {
                new Bookmark { Bookmarkid = 1, Bookid = 1, Pagenumber = 10, Description = "Part one", Isparentbookmark = true, Noc = 1 },
                new Bookmark { Bookmarkid = 2, Bookid = 1, Pagenumber = 12, Description = "Chapter 2", Parentid = 1 }
            };
            library.Note = new List<Note>
            {
                new Note { NoteId = 1, NoteContent = "The spice must flow.", Description = "Quote" },
                new Note { NoteId = 2, NoteContent = "Look up Highbury.", Description = "To do" }
            };
            library.NoteDetail = new List<NoteDetail>
            {
                new NoteDetail { Noteid = 1, Bookid = 1, PageNumber = 10, Createdate = "2026-12-14", Description = "Quote" },
                new NoteDetail { Noteid = 2, Bookid = 2, PageNumber = 4, Createdate = "2026-12-14", Description = "To do" }
            };
            // RecentRead holds the same Ebook object as the second entry of Ebooks, so the saved
            // graph reaches that book from two places.
            library.SettingDetail = new SettingDetail { FontSize = 14, SelectedFontType = "Serif", ApplicationLanguage = "en", MaxEbookId = 2, MaxEbookGroupId = 2, MaxNoteId = 2, RecentRead = new List<Ebook> { second } };

            BinaryFormatter formatter = new BinaryFormatter();
            // File.Create truncates any existing file, and the using block closes the stream so
            // all bytes are written before the file is opened again.
            using (FileStream stream = File.Create(file))
            {
                formatter.Serialize(stream, library);
            }

            DTO loaded;
            using (FileStream stream = File.OpenRead(file))
            {
                // The cast throws InvalidCastException if the file's root object is not a DTO, as
                // can happen when another file path is passed in.
                loaded = (DTO)formatter.Deserialize(stream);
            }

            Console.WriteLine("Loaded " + file);
            // These loops expect every list on the loaded DTO to be non-null, and string.Join
            // expects each book to have a Group list, as both books built above do.
            foreach (Ebook ebook in loaded.Ebooks)
            {
                Console.WriteLine("Ebook " + ebook.Id + ": " + ebook.Title + " by " + ebook.Author + ", rating " + ebook.Rating + ", groups " + string.Join(", ", ebook.Group));
            }
            foreach (EbookGroup group in loaded.EbookGroup)
            {
                Console.WriteLine("Group " + group.Groupid + ": " + group.Groupname + " (" + group.Description + ")");
            }
            foreach (Bookmark bookmark in loaded.Bookmark)
            {
                // A parent bookmark prints its Noc and any other prints its Parentid, so the two
                // above give "parent of 1" and "child of 1".
                Console.WriteLine("Bookmark " + bookmark.Bookmarkid + ": book " + bookmark.Bookid + ", page " + bookmark.Pagenumber + ", " + bookmark.Description + (bookmark.Isparentbookmark ? ", parent of " + bookmark.Noc : ", child of " + bookmark.Parentid));
            }
            foreach (Note note in loaded.Note)
            {
                Console.WriteLine("Note " + note.NoteId + ": " + note.NoteContent + " (" + note.Description + ")");
            }
            foreach (NoteDetail detail in loaded.NoteDetail)
            {
                Console.WriteLine("Note detail " + detail.Noteid + ": book " + detail.Bookid + ", page " + detail.PageNumber + ", created " + detail.Createdate);
            }
            SettingDetail settings = loaded.SettingDetail;
            // The three max ids print as one slash-separated group, here 2/2/2.
            Console.WriteLine("Settings: font " + settings.SelectedFontType + " " + settings.FontSize + ", language " + settings.ApplicationLanguage + ", max ids " + settings.MaxEbookId + "/" + settings.MaxEbookGroupId + "/" + settings.MaxNoteId);
            foreach (Ebook ebook in settings.RecentRead)
            {
                Console.WriteLine("Recently read: " + ebook.Title);
            }
        }
    }
}
