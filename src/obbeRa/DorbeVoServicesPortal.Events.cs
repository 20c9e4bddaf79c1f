using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;

namespace obbeRa
{
	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getUpdateData2CompletedEventHandler(object sender, getUpdateData2CompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getUpdateData2CompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getUpdateData2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public XmlNode Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (XmlNode)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class loginCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal loginCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public User Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (User)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void logoutCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void registerCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void setCurrentUserDisplayStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getUserDisplayStatusBatchCompletedEventHandler(object sender, getUserDisplayStatusBatchCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getUserDisplayStatusBatchCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getUserDisplayStatusBatchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public Display_Status[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (Display_Status[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getUserByNameCompletedEventHandler(object sender, getUserByNameCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getUserByNameCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getUserByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public User Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (User)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getUserByIDCompletedEventHandler(object sender, getUserByIDCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getUserByIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getUserByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public User Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (User)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getUserByNameFuzzyCompletedEventHandler(object sender, getUserByNameFuzzyCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getUserByNameFuzzyCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getUserByNameFuzzyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public User[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (User[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getUserRadomCompletedEventHandler(object sender, getUserRadomCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getUserRadomCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getUserRadomCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public User[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (User[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void altCurrentUserPasswdCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updateUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getAllBookmarksOfCurrentUserCompletedEventHandler(object sender, getAllBookmarksOfCurrentUserCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getAllBookmarksOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getAllBookmarksOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateFolder Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateFolder)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getSharedBookmarksOfUserCompletedEventHandler(object sender, getSharedBookmarksOfUserCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getSharedBookmarksOfUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getSharedBookmarksOfUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public Bookmark[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (Bookmark[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addPrivateFolderCompletedEventHandler(object sender, addPrivateFolderCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addPrivateFolderCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addPrivateFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updatePrivateFolderCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void delPrivateFolderCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addBookmarkCompletedEventHandler(object sender, addBookmarkCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addBookmarkCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addBookmarkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updateBookmarkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void delBookmarkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addFriendGroupCompletedEventHandler(object sender, addFriendGroupCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addFriendGroupCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addFriendGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getFriendGroupsCompletedEventHandler(object sender, getFriendGroupsCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getFriendGroupsCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getFriendGroupsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public FriendGroup[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (FriendGroup[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updateFriendGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void deleteFriendGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addFriendCompletedEventHandler(object sender, addFriendCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addFriendCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addFriendCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updateFriendCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void deleteFriendCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addMessageCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getMessageOfCurrentUserCompletedEventHandler(object sender, getMessageOfCurrentUserCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getMessageOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getMessageOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public Message[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (Message[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void delMessageCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addPrivateNoteCompletedEventHandler(object sender, addPrivateNoteCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addPrivateNoteCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addPrivateNoteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updatePrivateNoteCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void deletePrivateNoteCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addPrivateNoteTagCompletedEventHandler(object sender, addPrivateNoteTagCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addPrivateNoteTagCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addPrivateNoteTagCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updatePrivateNoteTagCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void deletePrivateNoteTagCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPrivateNotesOfTagCompletedEventHandler(object sender, getPrivateNotesOfTagCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPrivateNotesOfTagCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPrivateNotesOfTagCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateNote[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateNote[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPrivateNotesByTimeCompletedEventHandler(object sender, getPrivateNotesByTimeCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPrivateNotesByTimeCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPrivateNotesByTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateNote[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateNote[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPrivateNotesCountOfMonthCompletedEventHandler(object sender, getPrivateNotesCountOfMonthCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPrivateNotesCountOfMonthCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPrivateNotesCountOfMonthCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public long[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (long[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPrivateNotesCountOfDayCompletedEventHandler(object sender, getPrivateNotesCountOfDayCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPrivateNotesCountOfDayCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPrivateNotesCountOfDayCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public long[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (long[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPrivateNoteByIDCompletedEventHandler(object sender, getPrivateNoteByIDCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPrivateNoteByIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPrivateNoteByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateNote Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateNote)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPrivateNoteTagByIDCompletedEventHandler(object sender, getPrivateNoteTagByIDCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPrivateNoteTagByIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPrivateNoteTagByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateNoteTag Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateNoteTag)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPrivateNoteTagsOfCurrentUserCompletedEventHandler(object sender, getPrivateNoteTagsOfCurrentUserCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPrivateNoteTagsOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPrivateNoteTagsOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateNoteTag[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateNoteTag[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void searchNotesByTitleCompletedEventHandler(object sender, searchNotesByTitleCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class searchNotesByTitleCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal searchNotesByTitleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateNote[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateNote[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void searchNotesByTextCompletedEventHandler(object sender, searchNotesByTextCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class searchNotesByTextCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal searchNotesByTextCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public PrivateNote[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (PrivateNote[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getRssGroupsOfCurrentUserCompletedEventHandler(object sender, getRssGroupsOfCurrentUserCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getRssGroupsOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getRssGroupsOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public RssGroup[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (RssGroup[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getPublicRssGroupsCompletedEventHandler(object sender, getPublicRssGroupsCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getPublicRssGroupsCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getPublicRssGroupsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public RssGroup[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (RssGroup[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addRssGroupCompletedEventHandler(object sender, addRssGroupCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addRssGroupCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addRssGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updateRssGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void delRssGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addRssCompletedEventHandler(object sender, addRssCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class addRssCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal addRssCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void updateRssCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void delRssCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void addTopicCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getTopicsByTimeCompletedEventHandler(object sender, getTopicsByTimeCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getTopicsByTimeCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getTopicsByTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public Topic[] Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (Topic[])results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void delTopicCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getLastVersionCompletedEventHandler(object sender, getLastVersionCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getLastVersionCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getLastVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}

		public string updateDate
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[1];
			}
		}

		public string updateDesc
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[2];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getUpdateDataCompletedEventHandler(object sender, getUpdateDataCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getUpdateDataCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getUpdateDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public XmlNode Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (XmlNode)results[0];
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public delegate void getLastVersion2CompletedEventHandler(object sender, getLastVersion2CompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class getLastVersion2CompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal getLastVersion2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public int Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (int)results[0];
			}
		}

		public string updateDate
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[1];
			}
		}

		public string updateDesc
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[2];
			}
		}
	}

}
