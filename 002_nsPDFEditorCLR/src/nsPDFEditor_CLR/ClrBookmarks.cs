using System;

using renviTra;

namespace nsPDFEditor_CLR
{
	/// <summary>
	/// The text colour of a bookmark, each part from 0 to 1.
	/// </summary>
	public struct ClrBookmarkColor
	{
		public float R;
		public float G;
		public float B;
	}

	/// <summary>
	/// What a bookmark shows and where it leads.
	/// </summary>
	public class ClrBookmarkAttributes
	{
		public string Title;
		public ClrTarget Target;
		public ClrBookmarkColor Color;
		public ClrBookmarkStyle Style;

		public ClrBookmarkAttributes()
		{
			Title = string.Empty;
			Target = new ClrTarget(0, new ClrPoint());
		}

		internal BookmarkInformation ToInformation()
		{
			BookmarkInformation info = new BookmarkInformation();
			info.Title = Title;
			info.PageNumber = Target.PageNumber;
			info.HasPosition = Target.PageNumber > 0;
			info.X = Target.Position.X;
			info.Y = Target.Position.Y;
			info.R = Color.R;
			info.G = Color.G;
			info.B = Color.B;
			info.Bold = Style == ClrBookmarkStyle.Bold || Style == ClrBookmarkStyle.BoldItalic;
			info.Italic = Style == ClrBookmarkStyle.Italic || Style == ClrBookmarkStyle.BoldItalic;
			return info;
		}
	}

	/// <summary>
	/// A bookmark of a document, by its id; it reads the engine each time, so it shows later changes.
	/// </summary>
	public unsafe class ClrIBookmark
	{
		private readonly ClrDocument mDocument;
		internal readonly int Id;

		internal ClrIBookmark(ClrDocument document, int id)
		{
			mDocument = document;
			Id = id;
		}

		internal static ClrIBookmark Of(ClrDocument document, int id)
		{
			return id == 0 ? null : new ClrIBookmark(document, id);
		}

		private BookmarkInformation Info
		{
			get
			{
				int parentId;
				return NativeMethods.GetBookmark((Document*)mDocument, Id, out parentId) ?? new BookmarkInformation();
			}
		}

		public string Title { get { return Info.Title; } }

		public ClrBookmarkColor Color
		{
			get
			{
				BookmarkInformation info = Info;
				ClrBookmarkColor color = new ClrBookmarkColor();
				color.R = info.R;
				color.G = info.G;
				color.B = info.B;
				return color;
			}
		}

		public ClrBookmarkStyle Style
		{
			get
			{
				BookmarkInformation info = Info;
				return info.Bold ? (info.Italic ? ClrBookmarkStyle.BoldItalic : ClrBookmarkStyle.Bold) : info.Italic ? ClrBookmarkStyle.Italic : ClrBookmarkStyle.Regular;
			}
		}

		/// <summary>
		/// The parent bookmark, or null at the top level.
		/// </summary>
		public ClrIBookmark Parent
		{
			get
			{
				int parentId;
				NativeMethods.GetBookmark((Document*)mDocument, Id, out parentId);
				return Of(mDocument, parentId);
			}
		}

		public ClrIBookmark FirstChild
		{
			get
			{
				int[] children = NativeMethods.GetBookmarkChildren((Document*)mDocument, Id);
				return children.Length == 0 ? null : new ClrIBookmark(mDocument, children[0]);
			}
		}

		/// <summary>
		/// The next bookmark with the same parent, or null.
		/// </summary>
		public ClrIBookmark Next
		{
			get
			{
				int parentId;
				NativeMethods.GetBookmark((Document*)mDocument, Id, out parentId);
				int[] siblings = NativeMethods.GetBookmarkChildren((Document*)mDocument, parentId);
				int index = Array.IndexOf(siblings, Id);
				return index < 0 || index + 1 >= siblings.Length ? null : new ClrIBookmark(mDocument, siblings[index + 1]);
			}
		}

		/// <summary>
		/// The page (1-based, 0 without one) and the point on it the bookmark leads to.
		/// </summary>
		public ClrTarget GetTarget(ClrBookmarks bookmarks)
		{
			BookmarkInformation info = Info;
			return new ClrTarget(info.PageNumber, new ClrPoint(info.X, info.Y));
		}

		public bool Equals(ClrIBookmark other)
		{
			return (object)other != null && other.Id == Id && other.mDocument == mDocument;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ClrIBookmark);
		}

		public override int GetHashCode()
		{
			return Id;
		}
	}

	/// <summary>
	/// The bookmarks of a document. Each change is reported to the notification with the bookmark
	/// it concerns (null after a delete).
	/// </summary>
	public unsafe class ClrBookmarks
	{
		private readonly ClrDocument mDocument;

		public ClrBookmarks(ClrDocument document)
		{
			mDocument = document;
		}

		private Document* mDoc { get { return (Document*)mDocument; } }

		public uint GetAllChildrenCount()
		{
			return (uint)NativeMethods.GetBookmarkChildren(mDoc, 0).Length;
		}

		/// <summary>
		/// The top-level bookmark at the index.
		/// </summary>
		public ClrIBookmark GetChild(uint index)
		{
			int[] children = NativeMethods.GetBookmarkChildren(mDoc, 0);
			return index < children.Length ? new ClrIBookmark(mDocument, children[index]) : null;
		}

		/// <summary>
		/// Adds a bookmark under parent (null: the top level) after prev (null: first).
		/// </summary>
		public ClrIBookmark Add(ClrBookmarkAttributes attributes, ClrIBookmark parent, ClrIBookmark prev, ClrNotification notify)
		{
			int id = NativeMethods.AddBookmark(mDoc, attributes.ToInformation(), IdOf(parent), IdOf(prev));
			ClrIBookmark added = ClrIBookmark.Of(mDocument, id);
			if (added != null && notify != null) notify.Notify(ClrNotification.Type.BookmarkAdded, added);
			return added;
		}

		public bool Delete(ClrIBookmark bookmark, ClrNotification notify)
		{
			bool result = NativeMethods.DeleteBookmark(mDoc, IdOf(bookmark));
			if (result && notify != null) notify.Notify(ClrNotification.Type.BookmarkDeleted, null);
			return result;
		}

		public bool Modify(ClrBookmarkAttributes attributes, ClrIBookmark bookmark, ClrNotification notify)
		{
			bool result = NativeMethods.ModifyBookmark(mDoc, IdOf(bookmark), attributes.ToInformation());
			if (result && notify != null) notify.Notify(ClrNotification.Type.BookmarkModified, bookmark);
			return result;
		}

		/// <summary>
		/// Moves the bookmark under newParent (null: the top level) after newPrev (null: first).
		/// </summary>
		public bool Move(ClrIBookmark bookmark, ClrIBookmark newParent, ClrIBookmark newPrev, ClrNotification notify)
		{
			bool result = NativeMethods.MoveBookmark(mDoc, IdOf(bookmark), IdOf(newParent), IdOf(newPrev));
			if (result && notify != null) notify.Notify(ClrNotification.Type.BookmarkMoved, bookmark);
			return result;
		}

		private static int IdOf(ClrIBookmark bookmark)
		{
			return (object)bookmark == null ? 0 : bookmark.Id;
		}
	}
}
