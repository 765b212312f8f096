/*
 * Checks that the library model classes survive a BinaryFormatter round trip through a memory
 * stream. One test fills every list and the settings and compares each record by value, one saves
 * null in place of every list, and a theory saves each model without one of the keys its
 * GetObjectData writes and expects loading to throw SerializationException. All of them go through
 * RoundTrip, which may save through a surrogate selector but always loads with a plain formatter,
 * so reading is done by the models' own code. The Of overloads turn records into tuples so lists
 * compare by content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CapstoneProjectAEReader.Entities.Models;
using Xunit;

namespace CapstoneProjectAEReader.Entities.Tests
{
    public class LibrarySerializationTests
    {
        [Fact]
        public void WholeLibraryComesBackFromOneSerializeAndOneDeserialize()
        {
            DTO library = new DTO();
            library.Ebooks = new List<Ebook> { NewEbook(1), NewEbook(2) };
            library.EbookGroup = new List<EbookGroup>
            {
                new EbookGroup { Groupid = 1, Groupname = "Sci-fi", Description = "Science fiction" },
                new EbookGroup { Groupid = 2, Groupname = "Classics", Description = "Old favourites" }
            };
            library.Bookmark = new List<Bookmark>
            {
                new Bookmark { Bookmarkid = 1, Bookid = 1, Pagenumber = 10, Description = "Part one", Isparentbookmark = true, Noc = 1, Parentid = 0 },
                new Bookmark { Bookmarkid = 2, Bookid = 1, Pagenumber = 12, Description = "Chapter 2", Isparentbookmark = false, Noc = 0, Parentid = 1 }
            };
            library.Note = new List<Note>
            {
                new Note { NoteId = 1, NoteContent = "First note", Description = "Quote" },
                new Note { NoteId = 2, NoteContent = "Second note", Description = "To do" }
            };
            library.NoteDetail = new List<NoteDetail>
            {
                new NoteDetail { Noteid = 1, Bookid = 1, Createdate = "2026-12-13", Description = "Quote", PageNumber = 10 },
                new NoteDetail { Noteid = 2, Bookid = 2, Createdate = "2026-12-14", Description = "To do", PageNumber = 4 }
            };
            library.SettingDetail = new SettingDetail
            {
                FontSize = 14, SelectedFontType = "Serif", ApplicationLanguage = "en", ReadingMode = 2,
                MaxEbookId = 2, MaxEbookGroupId = 3, MaxNoteId = 4,
                RecentRead = new List<Ebook> { NewEbook(3), NewEbook(4) }
            };

            // A null selector saves every object through its own serialization code, with no
            // surrogate.
            DTO loaded = RoundTrip(library, null);

            // Projecting each record to a tuple makes Assert.Equal compare the lists element by
            // element by field values, in order, instead of by object reference.
            Assert.Equal(library.Ebooks.Select(Of), loaded.Ebooks.Select(Of));
            Assert.Equal(library.EbookGroup.Select(Of), loaded.EbookGroup.Select(Of));
            Assert.Equal(library.Bookmark.Select(Of), loaded.Bookmark.Select(Of));
            Assert.Equal(library.Note.Select(Of), loaded.Note.Select(Of));
            Assert.Equal(library.NoteDetail.Select(Of), loaded.NoteDetail.Select(Of));
            // SettingDetail is saved field by field, so the max ids that its GetObjectData leaves
            // out come back too.
            SettingDetail settings = loaded.SettingDetail;
            // ReadingMode is set to 2 above, so a value left at its default would fail here.
            Assert.Equal((14, "Serif", "en", 2), (settings.FontSize, settings.SelectedFontType, settings.ApplicationLanguage, settings.ReadingMode));
            Assert.Equal((2, 3, 4), (settings.MaxEbookId, settings.MaxEbookGroupId, settings.MaxNoteId));
            Assert.Equal(library.SettingDetail.RecentRead.Select(Of), settings.RecentRead.Select(Of));
        }

        [Fact]
        public void ListSavedAsNullComesBackNull()
        {
            Ebook ebook = NewEbook(1);
            ebook.Group = null;
            // SettingDetail is not set here, so the next line relies on a new DTO already holding
            // one; otherwise it throws NullReferenceException.
            DTO library = new DTO { Ebooks = new List<Ebook> { ebook }, EbookGroup = null, Bookmark = null, Note = null, NoteDetail = null };
            library.SettingDetail.RecentRead = null;

            DTO loaded = RoundTrip(library, null);

            Assert.Null(loaded.Ebooks[0].Group);
            Assert.Null(loaded.EbookGroup);
            Assert.Null(loaded.Bookmark);
            Assert.Null(loaded.Note);
            Assert.Null(loaded.NoteDetail);
            Assert.Null(loaded.SettingDetail.RecentRead);
        }

        /// <summary>
        /// Each row pairs a model type with one key written by that type's GetObjectData; the
        /// surrogate leaves exactly that key out of the saved data.
        /// </summary>
        [Theory]
        [InlineData(typeof(DTO), "SettingDetail")]
        [InlineData(typeof(Ebook), "Rating")]
        [InlineData(typeof(EbookGroup), "Groupid")]
        [InlineData(typeof(Bookmark), "BookmarkID")]
        [InlineData(typeof(Note), "NoteId")]
        [InlineData(typeof(NoteDetail), "NoteId")]
        public void StoredDataThatLacksAKeyIsRefused(Type model, string key)
        {
            SurrogateSelector selector = new SurrogateSelector();
            // The surrogate is registered for the model type under all streaming states, so it
            // matches the saving formatter whatever its context.
            selector.AddSurrogate(model, new StreamingContext(StreamingContextStates.All), new DropKeySurrogate(key));

            // CreateInstance needs a public parameterless constructor on each model; only the
            // substituted root loses its key, and nested objects are saved normally.
            Assert.Throws<SerializationException>(() => RoundTrip(Activator.CreateInstance(model), selector));
        }

        /// <summary>
        /// Every field is derived from id, so two books built with different ids differ in every
        /// compared member and a swapped or dropped field shows up.
        /// </summary>
        private static Ebook NewEbook(int id)
        {
            return new Ebook
            {
                Id = id, Author = "Author " + id, Title = "Title " + id, Path = "/books/" + id + ".epub",
                BookmarkPath = "/bookmarks/" + id, Type = "epub", Rating = (byte)(200 + id), GroupInText = "Sci-fi, Classics",
                Description = "Book " + id, ImportDate = "2026-12-1" + id, CurrentPage = 10 + id, PageCount = 300 + id,
                Publisher = "Publisher " + id, Group = new List<string> { "Sci-fi", "Classics" }
            };
        }

        /// <summary>
        /// Group is joined into one string because a List inside a tuple compares by reference;
        /// with Group set to null string.Join throws, so this is used only on books that have a
        /// list.
        /// </summary>
        private static object Of(Ebook e)
        {
            return (e.Id, e.Author, e.Title, e.Path, e.BookmarkPath, e.Type, e.Rating, e.GroupInText, e.Description,
                e.ImportDate, e.CurrentPage, e.PageCount, e.Publisher, string.Join("|", e.Group));
        }

        private static object Of(EbookGroup g)
        {
            return (g.Groupid, g.Groupname, g.Description);
        }

        private static object Of(Bookmark b)
        {
            return (b.Bookmarkid, b.Bookid, b.Pagenumber, b.Description, b.Isparentbookmark, b.Noc, b.Parentid);
        }

        private static object Of(Note n)
        {
            return (n.NoteId, n.NoteContent, n.Description);
        }

        private static object Of(NoteDetail d)
        {
            return (d.Noteid, d.Bookid, d.Createdate, d.Description, d.PageNumber);
        }

        /// <summary>
        /// Saves the graph to a stream and loads it back with a plain formatter, as the reader does.
        /// The selector, where given, only changes how the graph is saved.
        /// </summary>
        private static T RoundTrip<T>(T graph, ISurrogateSelector selector)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter { SurrogateSelector = selector }.Serialize(stream, graph);
                // The stream must be rewound after writing, or Deserialize starts at the end and
                // finds no data.
                stream.Position = 0;
                // A fresh formatter without a selector loads the data, so any surrogate affects
                // only what was saved.
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// Saves a model with every key of its own GetObjectData but one, as an older or damaged
        /// file would hold it.
        /// </summary>
        private sealed class DropKeySurrogate : ISerializationSurrogate
        {
            /// <summary>
            /// Name of the single entry left out when saving.
            /// </summary>
            private readonly string _key;

            public DropKeySurrogate(string key)
            {
                _key = key;
            }

            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                // Fills a separate SerializationInfo through the model's own GetObjectData so the
                // kept entries match exactly what the model writes; the cast throws
                // InvalidCastException for a model that is not ISerializable.
                SerializationInfo full = new SerializationInfo(obj.GetType(), new FormatterConverter());
                ((ISerializable)obj).GetObjectData(full, context);
                foreach (SerializationEntry entry in full)
                {
                    if (entry.Name != _key)
                    {
                        // Passing the entry's ObjectType keeps the declared type of each copied
                        // value rather than the runtime type of the value.
                        info.AddValue(entry.Name, entry.Value, entry.ObjectType);
                    }
                }
            }

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                // Loading in these tests uses a formatter with no selector, so this is never
                // reached.
                throw new NotSupportedException();
            }
        }
    }
}
