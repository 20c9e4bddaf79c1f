using System;
using System.ComponentModel;

namespace obbeRa
{
	/// <summary>
	/// Operations with their own args class need a handler of exactly that type. The operations
	/// that use plain AsyncCompletedEventArgs share one signature, so a handler attached to the
	/// wrong one of those still compiles.
	/// </summary>
	public delegate void getUpdateData2CompletedEventHandler(object sender, getUpdateData2CompletedEventArgs e);

	public partial class getUpdateData2CompletedEventArgs : AsyncCompletedEventArgs
	{
		/// <summary>
		/// The constructor is internal, so only this assembly can build these args. exception,
		/// cancelled and userState go to AsyncCompletedEventArgs and surface as Error, Cancelled
		/// and UserState.
		/// </summary>
		internal getUpdateData2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// Check e.Error and e.Cancelled before acting on a login result. RaiseExceptionIfNecessary
	/// throws TargetInvocationException wrapping Error, or InvalidOperationException when Cancelled
	/// is true.
	/// </summary>
	public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);

	public partial class loginCompletedEventArgs : AsyncCompletedEventArgs
	{
		/// <summary>
		/// Only exception, cancelled and userState are passed on to the base constructor.
		/// </summary>
		internal loginCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// Handlers of logout, register and setCurrentUserDisplayStatus get only Error, Cancelled and
	/// UserState, because these operations use plain AsyncCompletedEventArgs.
	/// </summary>
	public delegate void logoutCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void registerCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void setCurrentUserDisplayStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	/// <summary>
	/// One completion is raised per batch call, so a non-null Error covers the whole batch, not
	/// single users.
	/// </summary>
	public delegate void getUserDisplayStatusBatchCompletedEventHandler(object sender, getUserDisplayStatusBatchCompletedEventArgs e);

	public partial class getUserDisplayStatusBatchCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getUserDisplayStatusBatchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// getUserByName, getUserByID, getUserByNameFuzzy and getUserRadom each have their own args
	/// type. When several lookups are in flight, UserState is the only way to match a completion to
	/// its request.
	/// </summary>
	public delegate void getUserByNameCompletedEventHandler(object sender, getUserByNameCompletedEventArgs e);

	public partial class getUserByNameCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getUserByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getUserByIDCompletedEventHandler(object sender, getUserByIDCompletedEventArgs e);

	public partial class getUserByIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getUserByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getUserByNameFuzzyCompletedEventHandler(object sender, getUserByNameFuzzyCompletedEventArgs e);

	public partial class getUserByNameFuzzyCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getUserByNameFuzzyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getUserRadomCompletedEventHandler(object sender, getUserRadomCompletedEventArgs e);

	public partial class getUserRadomCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getUserRadomCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// A failed or cancelled call of altCurrentUserPasswd or updateUser shows only through Error or
	/// Cancelled.
	/// </summary>
	public delegate void altCurrentUserPasswdCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void updateUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	/// <summary>
	/// getAllBookmarksOfCurrentUser and getSharedBookmarksOfUser are separate operations with
	/// distinct args types, so one handler cannot serve both.
	/// </summary>
	public delegate void getAllBookmarksOfCurrentUserCompletedEventHandler(object sender, getAllBookmarksOfCurrentUserCompletedEventArgs e);

	public partial class getAllBookmarksOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getAllBookmarksOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getSharedBookmarksOfUserCompletedEventHandler(object sender, getSharedBookmarksOfUserCompletedEventArgs e);

	public partial class getSharedBookmarksOfUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getSharedBookmarksOfUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// Each add operation for private folders, bookmarks, friend groups, friends, notes, note tags,
	/// rss groups and rss has its own args type. The matching update and delete operations use
	/// plain AsyncCompletedEventArgs.
	/// </summary>
	public delegate void addPrivateFolderCompletedEventHandler(object sender, addPrivateFolderCompletedEventArgs e);

	public partial class addPrivateFolderCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addPrivateFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// Failure of an update or delete operation shows only through Error, and cancellation only
	/// through Cancelled.
	/// </summary>
	public delegate void updatePrivateFolderCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void delPrivateFolderCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void addBookmarkCompletedEventHandler(object sender, addBookmarkCompletedEventArgs e);

	public partial class addBookmarkCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addBookmarkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void updateBookmarkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void delBookmarkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void addFriendGroupCompletedEventHandler(object sender, addFriendGroupCompletedEventArgs e);

	public partial class addFriendGroupCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addFriendGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// getFriendGroups has its own args type, while its update and delete counterparts below do
	/// not.
	/// </summary>
	public delegate void getFriendGroupsCompletedEventHandler(object sender, getFriendGroupsCompletedEventArgs e);

	public partial class getFriendGroupsCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getFriendGroupsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void updateFriendGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void deleteFriendGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void addFriendCompletedEventHandler(object sender, addFriendCompletedEventArgs e);

	public partial class addFriendCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addFriendCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void updateFriendCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void deleteFriendCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	/// <summary>
	/// Unlike most add operations here, addMessage uses plain AsyncCompletedEventArgs.
	/// </summary>
	public delegate void addMessageCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	/// <summary>
	/// A handler for getMessageOfCurrentUser must be of this exact type. delMessage below uses the
	/// shared plain signature.
	/// </summary>
	public delegate void getMessageOfCurrentUserCompletedEventHandler(object sender, getMessageOfCurrentUserCompletedEventArgs e);

	public partial class getMessageOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getMessageOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void delMessageCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void addPrivateNoteCompletedEventHandler(object sender, addPrivateNoteCompletedEventArgs e);

	public partial class addPrivateNoteCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addPrivateNoteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void updatePrivateNoteCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void deletePrivateNoteCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void addPrivateNoteTagCompletedEventHandler(object sender, addPrivateNoteTagCompletedEventArgs e);

	public partial class addPrivateNoteTagCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addPrivateNoteTagCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void updatePrivateNoteTagCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void deletePrivateNoteTagCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	/// <summary>
	/// The note queries by tag, time, id, title and text all have distinct args types, so no single
	/// handler can be attached to more than one of them.
	/// </summary>
	public delegate void getPrivateNotesOfTagCompletedEventHandler(object sender, getPrivateNotesOfTagCompletedEventArgs e);

	public partial class getPrivateNotesOfTagCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPrivateNotesOfTagCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getPrivateNotesByTimeCompletedEventHandler(object sender, getPrivateNotesByTimeCompletedEventArgs e);

	public partial class getPrivateNotesByTimeCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPrivateNotesByTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// Counts by month and by day are separate operations with separate handler types.
	/// </summary>
	public delegate void getPrivateNotesCountOfMonthCompletedEventHandler(object sender, getPrivateNotesCountOfMonthCompletedEventArgs e);

	public partial class getPrivateNotesCountOfMonthCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPrivateNotesCountOfMonthCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getPrivateNotesCountOfDayCompletedEventHandler(object sender, getPrivateNotesCountOfDayCompletedEventArgs e);

	public partial class getPrivateNotesCountOfDayCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPrivateNotesCountOfDayCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getPrivateNoteByIDCompletedEventHandler(object sender, getPrivateNoteByIDCompletedEventArgs e);

	public partial class getPrivateNoteByIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPrivateNoteByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getPrivateNoteTagByIDCompletedEventHandler(object sender, getPrivateNoteTagByIDCompletedEventArgs e);

	public partial class getPrivateNoteTagByIDCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPrivateNoteTagByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getPrivateNoteTagsOfCurrentUserCompletedEventHandler(object sender, getPrivateNoteTagsOfCurrentUserCompletedEventArgs e);

	public partial class getPrivateNoteTagsOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPrivateNoteTagsOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void searchNotesByTitleCompletedEventHandler(object sender, searchNotesByTitleCompletedEventArgs e);

	public partial class searchNotesByTitleCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal searchNotesByTitleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void searchNotesByTextCompletedEventHandler(object sender, searchNotesByTextCompletedEventArgs e);

	public partial class searchNotesByTextCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal searchNotesByTextCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	/// <summary>
	/// getRssGroupsOfCurrentUser and getPublicRssGroups need different handler types even where the
	/// handling would be the same.
	/// </summary>
	public delegate void getRssGroupsOfCurrentUserCompletedEventHandler(object sender, getRssGroupsOfCurrentUserCompletedEventArgs e);

	public partial class getRssGroupsOfCurrentUserCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getRssGroupsOfCurrentUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getPublicRssGroupsCompletedEventHandler(object sender, getPublicRssGroupsCompletedEventArgs e);

	public partial class getPublicRssGroupsCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getPublicRssGroupsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void addRssGroupCompletedEventHandler(object sender, addRssGroupCompletedEventArgs e);

	public partial class addRssGroupCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addRssGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void updateRssGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void delRssGroupCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void addRssCompletedEventHandler(object sender, addRssCompletedEventArgs e);

	public partial class addRssCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal addRssCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void updateRssCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void delRssCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	/// <summary>
	/// addTopic also uses plain AsyncCompletedEventArgs, so its handler gets no result object.
	/// </summary>
	public delegate void addTopicCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	public delegate void getTopicsByTimeCompletedEventHandler(object sender, getTopicsByTimeCompletedEventArgs e);

	public partial class getTopicsByTimeCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getTopicsByTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void delTopicCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	/// <summary>
	/// getLastVersion and getLastVersion2 are distinct operations, and so are getUpdateData and
	/// getUpdateData2. A handler written for one of a pair does not compile against the other.
	/// </summary>
	public delegate void getLastVersionCompletedEventHandler(object sender, getLastVersionCompletedEventArgs e);

	public partial class getLastVersionCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getLastVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getUpdateDataCompletedEventHandler(object sender, getUpdateDataCompletedEventArgs e);

	public partial class getUpdateDataCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getUpdateDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public delegate void getLastVersion2CompletedEventHandler(object sender, getLastVersion2CompletedEventArgs e);

	public partial class getLastVersion2CompletedEventArgs : AsyncCompletedEventArgs
	{
		internal getLastVersion2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

}
