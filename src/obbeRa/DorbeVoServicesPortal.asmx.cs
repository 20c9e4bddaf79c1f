using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

namespace obbeRa
{
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[WebServiceBinding(Name = "DorbeVoServicesPortalSoap", Namespace = "http://www.dorbevo.example/")]
	[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
	public class DorbeVoServicesPortal : SoapHttpClientProtocol
	{
		private SendOrPostCallback getUpdateData2OperationCompleted;
		private XMSoapHeader xMSoapHeaderValueField;
		private SendOrPostCallback loginOperationCompleted;
		private SendOrPostCallback logoutOperationCompleted;
		private SendOrPostCallback registerOperationCompleted;
		private SendOrPostCallback setCurrentUserDisplayStatusOperationCompleted;
		private SendOrPostCallback getUserDisplayStatusBatchOperationCompleted;
		private SendOrPostCallback getUserByNameOperationCompleted;
		private SendOrPostCallback getUserByIDOperationCompleted;
		private SendOrPostCallback getUserByNameFuzzyOperationCompleted;
		private SendOrPostCallback getUserRadomOperationCompleted;
		private SendOrPostCallback altCurrentUserPasswdOperationCompleted;
		private SendOrPostCallback updateUserOperationCompleted;
		private SendOrPostCallback getAllBookmarksOfCurrentUserOperationCompleted;
		private SendOrPostCallback getSharedBookmarksOfUserOperationCompleted;
		private SendOrPostCallback addPrivateFolderOperationCompleted;
		private SendOrPostCallback updatePrivateFolderOperationCompleted;
		private SendOrPostCallback delPrivateFolderOperationCompleted;
		private SendOrPostCallback addBookmarkOperationCompleted;
		private SendOrPostCallback updateBookmarkOperationCompleted;
		private SendOrPostCallback delBookmarkOperationCompleted;
		private SendOrPostCallback addFriendGroupOperationCompleted;
		private SendOrPostCallback getFriendGroupsOperationCompleted;
		private SendOrPostCallback updateFriendGroupOperationCompleted;
		private SendOrPostCallback deleteFriendGroupOperationCompleted;
		private SendOrPostCallback addFriendOperationCompleted;
		private SendOrPostCallback updateFriendOperationCompleted;
		private SendOrPostCallback deleteFriendOperationCompleted;
		private SendOrPostCallback addMessageOperationCompleted;
		private SendOrPostCallback getMessageOfCurrentUserOperationCompleted;
		private SendOrPostCallback delMessageOperationCompleted;
		private SendOrPostCallback addPrivateNoteOperationCompleted;
		private SendOrPostCallback updatePrivateNoteOperationCompleted;
		private SendOrPostCallback deletePrivateNoteOperationCompleted;
		private SendOrPostCallback addPrivateNoteTagOperationCompleted;
		private SendOrPostCallback updatePrivateNoteTagOperationCompleted;
		private SendOrPostCallback deletePrivateNoteTagOperationCompleted;
		private SendOrPostCallback getPrivateNotesOfTagOperationCompleted;
		private SendOrPostCallback getPrivateNotesByTimeOperationCompleted;
		private SendOrPostCallback getPrivateNotesCountOfMonthOperationCompleted;
		private SendOrPostCallback getPrivateNotesCountOfDayOperationCompleted;
		private SendOrPostCallback getPrivateNoteByIDOperationCompleted;
		private SendOrPostCallback getPrivateNoteTagByIDOperationCompleted;
		private SendOrPostCallback getPrivateNoteTagsOfCurrentUserOperationCompleted;
		private SendOrPostCallback searchNotesByTitleOperationCompleted;
		private SendOrPostCallback searchNotesByTextOperationCompleted;
		private SendOrPostCallback getRssGroupsOfCurrentUserOperationCompleted;
		private SendOrPostCallback getPublicRssGroupsOperationCompleted;
		private SendOrPostCallback addRssGroupOperationCompleted;
		private SendOrPostCallback updateRssGroupOperationCompleted;
		private SendOrPostCallback delRssGroupOperationCompleted;
		private SendOrPostCallback addRssOperationCompleted;
		private SendOrPostCallback updateRssOperationCompleted;
		private SendOrPostCallback delRssOperationCompleted;
		private SendOrPostCallback addTopicOperationCompleted;
		private SendOrPostCallback getTopicsByTimeOperationCompleted;
		private SendOrPostCallback delTopicOperationCompleted;
		private SendOrPostCallback getLastVersionOperationCompleted;
		private SendOrPostCallback getUpdateDataOperationCompleted;
		private SendOrPostCallback getLastVersion2OperationCompleted;

		public DorbeVoServicesPortal()
		{
			this.Url = "http://localhost:1641/xmportal/DorbeVoServicesPortal.asmx";
		}

		public XMSoapHeader XMSoapHeaderValue
		{
			get { return xMSoapHeaderValueField; }
			set { xMSoapHeaderValueField = value; }
		}

		public event getUpdateData2CompletedEventHandler getUpdateData2Completed;
		public event loginCompletedEventHandler loginCompleted;
		public event logoutCompletedEventHandler logoutCompleted;
		public event registerCompletedEventHandler registerCompleted;
		public event setCurrentUserDisplayStatusCompletedEventHandler setCurrentUserDisplayStatusCompleted;
		public event getUserDisplayStatusBatchCompletedEventHandler getUserDisplayStatusBatchCompleted;
		public event getUserByNameCompletedEventHandler getUserByNameCompleted;
		public event getUserByIDCompletedEventHandler getUserByIDCompleted;
		public event getUserByNameFuzzyCompletedEventHandler getUserByNameFuzzyCompleted;
		public event getUserRadomCompletedEventHandler getUserRadomCompleted;
		public event altCurrentUserPasswdCompletedEventHandler altCurrentUserPasswdCompleted;
		public event updateUserCompletedEventHandler updateUserCompleted;
		public event getAllBookmarksOfCurrentUserCompletedEventHandler getAllBookmarksOfCurrentUserCompleted;
		public event getSharedBookmarksOfUserCompletedEventHandler getSharedBookmarksOfUserCompleted;
		public event addPrivateFolderCompletedEventHandler addPrivateFolderCompleted;
		public event updatePrivateFolderCompletedEventHandler updatePrivateFolderCompleted;
		public event delPrivateFolderCompletedEventHandler delPrivateFolderCompleted;
		public event addBookmarkCompletedEventHandler addBookmarkCompleted;
		public event updateBookmarkCompletedEventHandler updateBookmarkCompleted;
		public event delBookmarkCompletedEventHandler delBookmarkCompleted;
		public event addFriendGroupCompletedEventHandler addFriendGroupCompleted;
		public event getFriendGroupsCompletedEventHandler getFriendGroupsCompleted;
		public event updateFriendGroupCompletedEventHandler updateFriendGroupCompleted;
		public event deleteFriendGroupCompletedEventHandler deleteFriendGroupCompleted;
		public event addFriendCompletedEventHandler addFriendCompleted;
		public event updateFriendCompletedEventHandler updateFriendCompleted;
		public event deleteFriendCompletedEventHandler deleteFriendCompleted;
		public event addMessageCompletedEventHandler addMessageCompleted;
		public event getMessageOfCurrentUserCompletedEventHandler getMessageOfCurrentUserCompleted;
		public event delMessageCompletedEventHandler delMessageCompleted;
		public event addPrivateNoteCompletedEventHandler addPrivateNoteCompleted;
		public event updatePrivateNoteCompletedEventHandler updatePrivateNoteCompleted;
		public event deletePrivateNoteCompletedEventHandler deletePrivateNoteCompleted;
		public event addPrivateNoteTagCompletedEventHandler addPrivateNoteTagCompleted;
		public event updatePrivateNoteTagCompletedEventHandler updatePrivateNoteTagCompleted;
		public event deletePrivateNoteTagCompletedEventHandler deletePrivateNoteTagCompleted;
		public event getPrivateNotesOfTagCompletedEventHandler getPrivateNotesOfTagCompleted;
		public event getPrivateNotesByTimeCompletedEventHandler getPrivateNotesByTimeCompleted;
		public event getPrivateNotesCountOfMonthCompletedEventHandler getPrivateNotesCountOfMonthCompleted;
		public event getPrivateNotesCountOfDayCompletedEventHandler getPrivateNotesCountOfDayCompleted;
		public event getPrivateNoteByIDCompletedEventHandler getPrivateNoteByIDCompleted;
		public event getPrivateNoteTagByIDCompletedEventHandler getPrivateNoteTagByIDCompleted;
		public event getPrivateNoteTagsOfCurrentUserCompletedEventHandler getPrivateNoteTagsOfCurrentUserCompleted;
		public event searchNotesByTitleCompletedEventHandler searchNotesByTitleCompleted;
		public event searchNotesByTextCompletedEventHandler searchNotesByTextCompleted;
		public event getRssGroupsOfCurrentUserCompletedEventHandler getRssGroupsOfCurrentUserCompleted;
		public event getPublicRssGroupsCompletedEventHandler getPublicRssGroupsCompleted;
		public event addRssGroupCompletedEventHandler addRssGroupCompleted;
		public event updateRssGroupCompletedEventHandler updateRssGroupCompleted;
		public event delRssGroupCompletedEventHandler delRssGroupCompleted;
		public event addRssCompletedEventHandler addRssCompleted;
		public event updateRssCompletedEventHandler updateRssCompleted;
		public event delRssCompletedEventHandler delRssCompleted;
		public event addTopicCompletedEventHandler addTopicCompleted;
		public event getTopicsByTimeCompletedEventHandler getTopicsByTimeCompleted;
		public event delTopicCompletedEventHandler delTopicCompleted;
		public event getLastVersionCompletedEventHandler getLastVersionCompleted;
		public event getUpdateDataCompletedEventHandler getUpdateDataCompleted;
		public event getLastVersion2CompletedEventHandler getLastVersion2Completed;

		#region for update client

		[SoapDocumentMethod("http://www.dorbevo.example/getUpdateData2", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public XmlNode getUpdateData2()
		{
			object[] results = Invoke("getUpdateData2", new object[0]);
			return (XmlNode)results[0];
		}

		public IAsyncResult BegingetUpdateData2(AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getUpdateData2", new object[0], callback, asyncState);
		}

		public XmlNode EndgetUpdateData2(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (XmlNode)results[0];
		}

		public void getUpdateData2Async()
		{
			getUpdateData2Async(null);
		}

		public void getUpdateData2Async(object userState)
		{
			if (getUpdateData2OperationCompleted == null)
			{
				getUpdateData2OperationCompleted = new SendOrPostCallback(OngetUpdateData2OperationCompleted);
			}
			InvokeAsync("getUpdateData2", new object[0], getUpdateData2OperationCompleted, userState);
		}

		private void OngetUpdateData2OperationCompleted(object arg)
		{
			if (getUpdateData2Completed != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getUpdateData2Completed(this, new getUpdateData2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region basic User API

		[SoapDocumentMethod("http://www.dorbevo.example/login", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public User login()
		{
			object[] results = Invoke("login", new object[0]);
			return (User)results[0];
		}

		public IAsyncResult Beginlogin(AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("login", new object[0], callback, asyncState);
		}

		public User Endlogin(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (User)results[0];
		}

		public void loginAsync()
		{
			loginAsync(null);
		}

		public void loginAsync(object userState)
		{
			if (loginOperationCompleted == null)
			{
				loginOperationCompleted = new SendOrPostCallback(OnloginOperationCompleted);
			}
			InvokeAsync("login", new object[0], loginOperationCompleted, userState);
		}

		private void OnloginOperationCompleted(object arg)
		{
			if (loginCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				loginCompleted(this, new loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/logout", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void logout(string key)
		{
			Invoke("logout", new object[] { key });
		}

		public IAsyncResult Beginlogout(string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("logout", new object[] { key }, callback, asyncState);
		}

		public void Endlogout(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void logoutAsync(string key)
		{
			logoutAsync(key, null);
		}

		public void logoutAsync(string key, object userState)
		{
			if (logoutOperationCompleted == null)
			{
				logoutOperationCompleted = new SendOrPostCallback(OnlogoutOperationCompleted);
			}
			InvokeAsync("logout", new object[] { key }, logoutOperationCompleted, userState);
		}

		private void OnlogoutOperationCompleted(object arg)
		{
			if (logoutCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				logoutCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/register", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void register(User user)
		{
			Invoke("register", new object[] { user });
		}

		public IAsyncResult Beginregister(User user, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("register", new object[] { user }, callback, asyncState);
		}

		public void Endregister(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void registerAsync(User user)
		{
			registerAsync(user, null);
		}

		public void registerAsync(User user, object userState)
		{
			if (registerOperationCompleted == null)
			{
				registerOperationCompleted = new SendOrPostCallback(OnregisterOperationCompleted);
			}
			InvokeAsync("register", new object[] { user }, registerOperationCompleted, userState);
		}

		private void OnregisterOperationCompleted(object arg)
		{
			if (registerCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				registerCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/setCurrentUserDisplayStatus", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void setCurrentUserDisplayStatus(Display_Status status, string key)
		{
			Invoke("setCurrentUserDisplayStatus", new object[] { status, key });
		}

		public IAsyncResult BeginsetCurrentUserDisplayStatus(Display_Status status, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("setCurrentUserDisplayStatus", new object[] { status, key }, callback, asyncState);
		}

		public void EndsetCurrentUserDisplayStatus(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void setCurrentUserDisplayStatusAsync(Display_Status status, string key)
		{
			setCurrentUserDisplayStatusAsync(status, key, null);
		}

		public void setCurrentUserDisplayStatusAsync(Display_Status status, string key, object userState)
		{
			if (setCurrentUserDisplayStatusOperationCompleted == null)
			{
				setCurrentUserDisplayStatusOperationCompleted = new SendOrPostCallback(OnsetCurrentUserDisplayStatusOperationCompleted);
			}
			InvokeAsync("setCurrentUserDisplayStatus", new object[] { status, key }, setCurrentUserDisplayStatusOperationCompleted, userState);
		}

		private void OnsetCurrentUserDisplayStatusOperationCompleted(object arg)
		{
			if (setCurrentUserDisplayStatusCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				setCurrentUserDisplayStatusCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getUserDisplayStatusBatch", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public Display_Status[] getUserDisplayStatusBatch(int[] user_ids, string key)
		{
			object[] results = Invoke("getUserDisplayStatusBatch", new object[] { user_ids, key });
			return (Display_Status[])results[0];
		}

		public IAsyncResult BegingetUserDisplayStatusBatch(int[] user_ids, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getUserDisplayStatusBatch", new object[] { user_ids, key }, callback, asyncState);
		}

		public Display_Status[] EndgetUserDisplayStatusBatch(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (Display_Status[])results[0];
		}

		public void getUserDisplayStatusBatchAsync(int[] user_ids, string key)
		{
			getUserDisplayStatusBatchAsync(user_ids, key, null);
		}

		public void getUserDisplayStatusBatchAsync(int[] user_ids, string key, object userState)
		{
			if (getUserDisplayStatusBatchOperationCompleted == null)
			{
				getUserDisplayStatusBatchOperationCompleted = new SendOrPostCallback(OngetUserDisplayStatusBatchOperationCompleted);
			}
			InvokeAsync("getUserDisplayStatusBatch", new object[] { user_ids, key }, getUserDisplayStatusBatchOperationCompleted, userState);
		}

		private void OngetUserDisplayStatusBatchOperationCompleted(object arg)
		{
			if (getUserDisplayStatusBatchCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getUserDisplayStatusBatchCompleted(this, new getUserDisplayStatusBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getUserByName", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public User getUserByName(string name)
		{
			object[] results = Invoke("getUserByName", new object[] { name });
			return (User)results[0];
		}

		public IAsyncResult BegingetUserByName(string name, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getUserByName", new object[] { name }, callback, asyncState);
		}

		public User EndgetUserByName(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (User)results[0];
		}

		public void getUserByNameAsync(string name)
		{
			getUserByNameAsync(name, null);
		}

		public void getUserByNameAsync(string name, object userState)
		{
			if (getUserByNameOperationCompleted == null)
			{
				getUserByNameOperationCompleted = new SendOrPostCallback(OngetUserByNameOperationCompleted);
			}
			InvokeAsync("getUserByName", new object[] { name }, getUserByNameOperationCompleted, userState);
		}

		private void OngetUserByNameOperationCompleted(object arg)
		{
			if (getUserByNameCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getUserByNameCompleted(this, new getUserByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getUserByID", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public User getUserByID(int id, string key)
		{
			object[] results = Invoke("getUserByID", new object[] { id, key });
			return (User)results[0];
		}

		public IAsyncResult BegingetUserByID(int id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getUserByID", new object[] { id, key }, callback, asyncState);
		}

		public User EndgetUserByID(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (User)results[0];
		}

		public void getUserByIDAsync(int id, string key)
		{
			getUserByIDAsync(id, key, null);
		}

		public void getUserByIDAsync(int id, string key, object userState)
		{
			if (getUserByIDOperationCompleted == null)
			{
				getUserByIDOperationCompleted = new SendOrPostCallback(OngetUserByIDOperationCompleted);
			}
			InvokeAsync("getUserByID", new object[] { id, key }, getUserByIDOperationCompleted, userState);
		}

		private void OngetUserByIDOperationCompleted(object arg)
		{
			if (getUserByIDCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getUserByIDCompleted(this, new getUserByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getUserByNameFuzzy", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public User[] getUserByNameFuzzy(string name, int pageSize, int pageNumber, string key)
		{
			object[] results = Invoke("getUserByNameFuzzy", new object[] { name, pageSize, pageNumber, key });
			return (User[])results[0];
		}

		public IAsyncResult BegingetUserByNameFuzzy(string name, int pageSize, int pageNumber, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getUserByNameFuzzy", new object[] { name, pageSize, pageNumber, key }, callback, asyncState);
		}

		public User[] EndgetUserByNameFuzzy(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (User[])results[0];
		}

		public void getUserByNameFuzzyAsync(string name, int pageSize, int pageNumber, string key)
		{
			getUserByNameFuzzyAsync(name, pageSize, pageNumber, key, null);
		}

		public void getUserByNameFuzzyAsync(string name, int pageSize, int pageNumber, string key, object userState)
		{
			if (getUserByNameFuzzyOperationCompleted == null)
			{
				getUserByNameFuzzyOperationCompleted = new SendOrPostCallback(OngetUserByNameFuzzyOperationCompleted);
			}
			InvokeAsync("getUserByNameFuzzy", new object[] { name, pageSize, pageNumber, key }, getUserByNameFuzzyOperationCompleted, userState);
		}

		private void OngetUserByNameFuzzyOperationCompleted(object arg)
		{
			if (getUserByNameFuzzyCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getUserByNameFuzzyCompleted(this, new getUserByNameFuzzyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getUserRadom", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public User[] getUserRadom(int pageSize, string key)
		{
			object[] results = Invoke("getUserRadom", new object[] { pageSize, key });
			return (User[])results[0];
		}

		public IAsyncResult BegingetUserRadom(int pageSize, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getUserRadom", new object[] { pageSize, key }, callback, asyncState);
		}

		public User[] EndgetUserRadom(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (User[])results[0];
		}

		public void getUserRadomAsync(int pageSize, string key)
		{
			getUserRadomAsync(pageSize, key, null);
		}

		public void getUserRadomAsync(int pageSize, string key, object userState)
		{
			if (getUserRadomOperationCompleted == null)
			{
				getUserRadomOperationCompleted = new SendOrPostCallback(OngetUserRadomOperationCompleted);
			}
			InvokeAsync("getUserRadom", new object[] { pageSize, key }, getUserRadomOperationCompleted, userState);
		}

		private void OngetUserRadomOperationCompleted(object arg)
		{
			if (getUserRadomCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getUserRadomCompleted(this, new getUserRadomCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/altCurrentUserPasswd", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void altCurrentUserPasswd(string new_passwd, string key)
		{
			Invoke("altCurrentUserPasswd", new object[] { new_passwd, key });
		}

		public IAsyncResult BeginaltCurrentUserPasswd(string new_passwd, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("altCurrentUserPasswd", new object[] { new_passwd, key }, callback, asyncState);
		}

		public void EndaltCurrentUserPasswd(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void altCurrentUserPasswdAsync(string new_passwd, string key)
		{
			altCurrentUserPasswdAsync(new_passwd, key, null);
		}

		public void altCurrentUserPasswdAsync(string new_passwd, string key, object userState)
		{
			if (altCurrentUserPasswdOperationCompleted == null)
			{
				altCurrentUserPasswdOperationCompleted = new SendOrPostCallback(OnaltCurrentUserPasswdOperationCompleted);
			}
			InvokeAsync("altCurrentUserPasswd", new object[] { new_passwd, key }, altCurrentUserPasswdOperationCompleted, userState);
		}

		private void OnaltCurrentUserPasswdOperationCompleted(object arg)
		{
			if (altCurrentUserPasswdCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				altCurrentUserPasswdCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updateUser", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updateUser(User user, string key)
		{
			Invoke("updateUser", new object[] { user, key });
		}

		public IAsyncResult BeginupdateUser(User user, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updateUser", new object[] { user, key }, callback, asyncState);
		}

		public void EndupdateUser(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updateUserAsync(User user, string key)
		{
			updateUserAsync(user, key, null);
		}

		public void updateUserAsync(User user, string key, object userState)
		{
			if (updateUserOperationCompleted == null)
			{
				updateUserOperationCompleted = new SendOrPostCallback(OnupdateUserOperationCompleted);
			}
			InvokeAsync("updateUser", new object[] { user, key }, updateUserOperationCompleted, userState);
		}

		private void OnupdateUserOperationCompleted(object arg)
		{
			if (updateUserCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updateUserCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region basic Bookmark API

		[SoapDocumentMethod("http://www.dorbevo.example/getAllBookmarksOfCurrentUser", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateFolder getAllBookmarksOfCurrentUser(string key)
		{
			object[] results = Invoke("getAllBookmarksOfCurrentUser", new object[] { key });
			return (PrivateFolder)results[0];
		}

		public IAsyncResult BegingetAllBookmarksOfCurrentUser(string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getAllBookmarksOfCurrentUser", new object[] { key }, callback, asyncState);
		}

		public PrivateFolder EndgetAllBookmarksOfCurrentUser(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateFolder)results[0];
		}

		public void getAllBookmarksOfCurrentUserAsync(string key)
		{
			getAllBookmarksOfCurrentUserAsync(key, null);
		}

		public void getAllBookmarksOfCurrentUserAsync(string key, object userState)
		{
			if (getAllBookmarksOfCurrentUserOperationCompleted == null)
			{
				getAllBookmarksOfCurrentUserOperationCompleted = new SendOrPostCallback(OngetAllBookmarksOfCurrentUserOperationCompleted);
			}
			InvokeAsync("getAllBookmarksOfCurrentUser", new object[] { key }, getAllBookmarksOfCurrentUserOperationCompleted, userState);
		}

		private void OngetAllBookmarksOfCurrentUserOperationCompleted(object arg)
		{
			if (getAllBookmarksOfCurrentUserCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getAllBookmarksOfCurrentUserCompleted(this, new getAllBookmarksOfCurrentUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getSharedBookmarksOfUser", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public Bookmark[] getSharedBookmarksOfUser(int user_id, string key)
		{
			object[] results = Invoke("getSharedBookmarksOfUser", new object[] { user_id, key });
			return (Bookmark[])results[0];
		}

		public IAsyncResult BegingetSharedBookmarksOfUser(int user_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getSharedBookmarksOfUser", new object[] { user_id, key }, callback, asyncState);
		}

		public Bookmark[] EndgetSharedBookmarksOfUser(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (Bookmark[])results[0];
		}

		public void getSharedBookmarksOfUserAsync(int user_id, string key)
		{
			getSharedBookmarksOfUserAsync(user_id, key, null);
		}

		public void getSharedBookmarksOfUserAsync(int user_id, string key, object userState)
		{
			if (getSharedBookmarksOfUserOperationCompleted == null)
			{
				getSharedBookmarksOfUserOperationCompleted = new SendOrPostCallback(OngetSharedBookmarksOfUserOperationCompleted);
			}
			InvokeAsync("getSharedBookmarksOfUser", new object[] { user_id, key }, getSharedBookmarksOfUserOperationCompleted, userState);
		}

		private void OngetSharedBookmarksOfUserOperationCompleted(object arg)
		{
			if (getSharedBookmarksOfUserCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getSharedBookmarksOfUserCompleted(this, new getSharedBookmarksOfUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/addPrivateFolder", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addPrivateFolder(PrivateFolder folder, string key)
		{
			object[] results = Invoke("addPrivateFolder", new object[] { folder, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddPrivateFolder(PrivateFolder folder, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addPrivateFolder", new object[] { folder, key }, callback, asyncState);
		}

		public int EndaddPrivateFolder(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addPrivateFolderAsync(PrivateFolder folder, string key)
		{
			addPrivateFolderAsync(folder, key, null);
		}

		public void addPrivateFolderAsync(PrivateFolder folder, string key, object userState)
		{
			if (addPrivateFolderOperationCompleted == null)
			{
				addPrivateFolderOperationCompleted = new SendOrPostCallback(OnaddPrivateFolderOperationCompleted);
			}
			InvokeAsync("addPrivateFolder", new object[] { folder, key }, addPrivateFolderOperationCompleted, userState);
		}

		private void OnaddPrivateFolderOperationCompleted(object arg)
		{
			if (addPrivateFolderCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addPrivateFolderCompleted(this, new addPrivateFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updatePrivateFolder", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updatePrivateFolder(PrivateFolder folder, string key)
		{
			Invoke("updatePrivateFolder", new object[] { folder, key });
		}

		public IAsyncResult BeginupdatePrivateFolder(PrivateFolder folder, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updatePrivateFolder", new object[] { folder, key }, callback, asyncState);
		}

		public void EndupdatePrivateFolder(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updatePrivateFolderAsync(PrivateFolder folder, string key)
		{
			updatePrivateFolderAsync(folder, key, null);
		}

		public void updatePrivateFolderAsync(PrivateFolder folder, string key, object userState)
		{
			if (updatePrivateFolderOperationCompleted == null)
			{
				updatePrivateFolderOperationCompleted = new SendOrPostCallback(OnupdatePrivateFolderOperationCompleted);
			}
			InvokeAsync("updatePrivateFolder", new object[] { folder, key }, updatePrivateFolderOperationCompleted, userState);
		}

		private void OnupdatePrivateFolderOperationCompleted(object arg)
		{
			if (updatePrivateFolderCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updatePrivateFolderCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/delPrivateFolder", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void delPrivateFolder(int id, string key)
		{
			Invoke("delPrivateFolder", new object[] { id, key });
		}

		public IAsyncResult BegindelPrivateFolder(int id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("delPrivateFolder", new object[] { id, key }, callback, asyncState);
		}

		public void EnddelPrivateFolder(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void delPrivateFolderAsync(int id, string key)
		{
			delPrivateFolderAsync(id, key, null);
		}

		public void delPrivateFolderAsync(int id, string key, object userState)
		{
			if (delPrivateFolderOperationCompleted == null)
			{
				delPrivateFolderOperationCompleted = new SendOrPostCallback(OndelPrivateFolderOperationCompleted);
			}
			InvokeAsync("delPrivateFolder", new object[] { id, key }, delPrivateFolderOperationCompleted, userState);
		}

		private void OndelPrivateFolderOperationCompleted(object arg)
		{
			if (delPrivateFolderCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				delPrivateFolderCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/addBookmark", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addBookmark(Bookmark bookmark, string key)
		{
			object[] results = Invoke("addBookmark", new object[] { bookmark, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddBookmark(Bookmark bookmark, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addBookmark", new object[] { bookmark, key }, callback, asyncState);
		}

		public int EndaddBookmark(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addBookmarkAsync(Bookmark bookmark, string key)
		{
			addBookmarkAsync(bookmark, key, null);
		}

		public void addBookmarkAsync(Bookmark bookmark, string key, object userState)
		{
			if (addBookmarkOperationCompleted == null)
			{
				addBookmarkOperationCompleted = new SendOrPostCallback(OnaddBookmarkOperationCompleted);
			}
			InvokeAsync("addBookmark", new object[] { bookmark, key }, addBookmarkOperationCompleted, userState);
		}

		private void OnaddBookmarkOperationCompleted(object arg)
		{
			if (addBookmarkCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addBookmarkCompleted(this, new addBookmarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updateBookmark", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updateBookmark(Bookmark bookmark, string key)
		{
			Invoke("updateBookmark", new object[] { bookmark, key });
		}

		public IAsyncResult BeginupdateBookmark(Bookmark bookmark, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updateBookmark", new object[] { bookmark, key }, callback, asyncState);
		}

		public void EndupdateBookmark(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updateBookmarkAsync(Bookmark bookmark, string key)
		{
			updateBookmarkAsync(bookmark, key, null);
		}

		public void updateBookmarkAsync(Bookmark bookmark, string key, object userState)
		{
			if (updateBookmarkOperationCompleted == null)
			{
				updateBookmarkOperationCompleted = new SendOrPostCallback(OnupdateBookmarkOperationCompleted);
			}
			InvokeAsync("updateBookmark", new object[] { bookmark, key }, updateBookmarkOperationCompleted, userState);
		}

		private void OnupdateBookmarkOperationCompleted(object arg)
		{
			if (updateBookmarkCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updateBookmarkCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/delBookmark", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void delBookmark(int id, string key)
		{
			Invoke("delBookmark", new object[] { id, key });
		}

		public IAsyncResult BegindelBookmark(int id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("delBookmark", new object[] { id, key }, callback, asyncState);
		}

		public void EnddelBookmark(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void delBookmarkAsync(int id, string key)
		{
			delBookmarkAsync(id, key, null);
		}

		public void delBookmarkAsync(int id, string key, object userState)
		{
			if (delBookmarkOperationCompleted == null)
			{
				delBookmarkOperationCompleted = new SendOrPostCallback(OndelBookmarkOperationCompleted);
			}
			InvokeAsync("delBookmark", new object[] { id, key }, delBookmarkOperationCompleted, userState);
		}

		private void OndelBookmarkOperationCompleted(object arg)
		{
			if (delBookmarkCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				delBookmarkCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region friend and fiend group API

		[SoapDocumentMethod("http://www.dorbevo.example/addFriendGroup", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addFriendGroup(FriendGroup group, string key)
		{
			object[] results = Invoke("addFriendGroup", new object[] { group, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddFriendGroup(FriendGroup group, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addFriendGroup", new object[] { group, key }, callback, asyncState);
		}

		public int EndaddFriendGroup(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addFriendGroupAsync(FriendGroup group, string key)
		{
			addFriendGroupAsync(group, key, null);
		}

		public void addFriendGroupAsync(FriendGroup group, string key, object userState)
		{
			if (addFriendGroupOperationCompleted == null)
			{
				addFriendGroupOperationCompleted = new SendOrPostCallback(OnaddFriendGroupOperationCompleted);
			}
			InvokeAsync("addFriendGroup", new object[] { group, key }, addFriendGroupOperationCompleted, userState);
		}

		private void OnaddFriendGroupOperationCompleted(object arg)
		{
			if (addFriendGroupCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addFriendGroupCompleted(this, new addFriendGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getFriendGroups", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public FriendGroup[] getFriendGroups(string key)
		{
			object[] results = Invoke("getFriendGroups", new object[] { key });
			return (FriendGroup[])results[0];
		}

		public IAsyncResult BegingetFriendGroups(string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getFriendGroups", new object[] { key }, callback, asyncState);
		}

		public FriendGroup[] EndgetFriendGroups(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (FriendGroup[])results[0];
		}

		public void getFriendGroupsAsync(string key)
		{
			getFriendGroupsAsync(key, null);
		}

		public void getFriendGroupsAsync(string key, object userState)
		{
			if (getFriendGroupsOperationCompleted == null)
			{
				getFriendGroupsOperationCompleted = new SendOrPostCallback(OngetFriendGroupsOperationCompleted);
			}
			InvokeAsync("getFriendGroups", new object[] { key }, getFriendGroupsOperationCompleted, userState);
		}

		private void OngetFriendGroupsOperationCompleted(object arg)
		{
			if (getFriendGroupsCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getFriendGroupsCompleted(this, new getFriendGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updateFriendGroup", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updateFriendGroup(FriendGroup group, string key)
		{
			Invoke("updateFriendGroup", new object[] { group, key });
		}

		public IAsyncResult BeginupdateFriendGroup(FriendGroup group, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updateFriendGroup", new object[] { group, key }, callback, asyncState);
		}

		public void EndupdateFriendGroup(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updateFriendGroupAsync(FriendGroup group, string key)
		{
			updateFriendGroupAsync(group, key, null);
		}

		public void updateFriendGroupAsync(FriendGroup group, string key, object userState)
		{
			if (updateFriendGroupOperationCompleted == null)
			{
				updateFriendGroupOperationCompleted = new SendOrPostCallback(OnupdateFriendGroupOperationCompleted);
			}
			InvokeAsync("updateFriendGroup", new object[] { group, key }, updateFriendGroupOperationCompleted, userState);
		}

		private void OnupdateFriendGroupOperationCompleted(object arg)
		{
			if (updateFriendGroupCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updateFriendGroupCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/deleteFriendGroup", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void deleteFriendGroup(int del_gid, int move_gid, string key)
		{
			Invoke("deleteFriendGroup", new object[] { del_gid, move_gid, key });
		}

		public IAsyncResult BegindeleteFriendGroup(int del_gid, int move_gid, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("deleteFriendGroup", new object[] { del_gid, move_gid, key }, callback, asyncState);
		}

		public void EnddeleteFriendGroup(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void deleteFriendGroupAsync(int del_gid, int move_gid, string key)
		{
			deleteFriendGroupAsync(del_gid, move_gid, key, null);
		}

		public void deleteFriendGroupAsync(int del_gid, int move_gid, string key, object userState)
		{
			if (deleteFriendGroupOperationCompleted == null)
			{
				deleteFriendGroupOperationCompleted = new SendOrPostCallback(OndeleteFriendGroupOperationCompleted);
			}
			InvokeAsync("deleteFriendGroup", new object[] { del_gid, move_gid, key }, deleteFriendGroupOperationCompleted, userState);
		}

		private void OndeleteFriendGroupOperationCompleted(object arg)
		{
			if (deleteFriendGroupCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				deleteFriendGroupCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/addFriend", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addFriend(FriendInfo friendInfo, string key)
		{
			object[] results = Invoke("addFriend", new object[] { friendInfo, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddFriend(FriendInfo friendInfo, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addFriend", new object[] { friendInfo, key }, callback, asyncState);
		}

		public int EndaddFriend(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addFriendAsync(FriendInfo friendInfo, string key)
		{
			addFriendAsync(friendInfo, key, null);
		}

		public void addFriendAsync(FriendInfo friendInfo, string key, object userState)
		{
			if (addFriendOperationCompleted == null)
			{
				addFriendOperationCompleted = new SendOrPostCallback(OnaddFriendOperationCompleted);
			}
			InvokeAsync("addFriend", new object[] { friendInfo, key }, addFriendOperationCompleted, userState);
		}

		private void OnaddFriendOperationCompleted(object arg)
		{
			if (addFriendCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addFriendCompleted(this, new addFriendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updateFriend", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updateFriend(FriendInfo friendInfo, string key)
		{
			Invoke("updateFriend", new object[] { friendInfo, key });
		}

		public IAsyncResult BeginupdateFriend(FriendInfo friendInfo, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updateFriend", new object[] { friendInfo, key }, callback, asyncState);
		}

		public void EndupdateFriend(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updateFriendAsync(FriendInfo friendInfo, string key)
		{
			updateFriendAsync(friendInfo, key, null);
		}

		public void updateFriendAsync(FriendInfo friendInfo, string key, object userState)
		{
			if (updateFriendOperationCompleted == null)
			{
				updateFriendOperationCompleted = new SendOrPostCallback(OnupdateFriendOperationCompleted);
			}
			InvokeAsync("updateFriend", new object[] { friendInfo, key }, updateFriendOperationCompleted, userState);
		}

		private void OnupdateFriendOperationCompleted(object arg)
		{
			if (updateFriendCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updateFriendCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/deleteFriend", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void deleteFriend(int id, string key)
		{
			Invoke("deleteFriend", new object[] { id, key });
		}

		public IAsyncResult BegindeleteFriend(int id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("deleteFriend", new object[] { id, key }, callback, asyncState);
		}

		public void EnddeleteFriend(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void deleteFriendAsync(int id, string key)
		{
			deleteFriendAsync(id, key, null);
		}

		public void deleteFriendAsync(int id, string key, object userState)
		{
			if (deleteFriendOperationCompleted == null)
			{
				deleteFriendOperationCompleted = new SendOrPostCallback(OndeleteFriendOperationCompleted);
			}
			InvokeAsync("deleteFriend", new object[] { id, key }, deleteFriendOperationCompleted, userState);
		}

		private void OndeleteFriendOperationCompleted(object arg)
		{
			if (deleteFriendCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				deleteFriendCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region message web services APIs

		[SoapDocumentMethod("http://www.dorbevo.example/addMessage", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void addMessage(Message msg, string key)
		{
			Invoke("addMessage", new object[] { msg, key });
		}

		public IAsyncResult BeginaddMessage(Message msg, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addMessage", new object[] { msg, key }, callback, asyncState);
		}

		public void EndaddMessage(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void addMessageAsync(Message msg, string key)
		{
			addMessageAsync(msg, key, null);
		}

		public void addMessageAsync(Message msg, string key, object userState)
		{
			if (addMessageOperationCompleted == null)
			{
				addMessageOperationCompleted = new SendOrPostCallback(OnaddMessageOperationCompleted);
			}
			InvokeAsync("addMessage", new object[] { msg, key }, addMessageOperationCompleted, userState);
		}

		private void OnaddMessageOperationCompleted(object arg)
		{
			if (addMessageCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addMessageCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getMessageOfCurrentUser", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public Message[] getMessageOfCurrentUser(string key)
		{
			object[] results = Invoke("getMessageOfCurrentUser", new object[] { key });
			return (Message[])results[0];
		}

		public IAsyncResult BegingetMessageOfCurrentUser(string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getMessageOfCurrentUser", new object[] { key }, callback, asyncState);
		}

		public Message[] EndgetMessageOfCurrentUser(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (Message[])results[0];
		}

		public void getMessageOfCurrentUserAsync(string key)
		{
			getMessageOfCurrentUserAsync(key, null);
		}

		public void getMessageOfCurrentUserAsync(string key, object userState)
		{
			if (getMessageOfCurrentUserOperationCompleted == null)
			{
				getMessageOfCurrentUserOperationCompleted = new SendOrPostCallback(OngetMessageOfCurrentUserOperationCompleted);
			}
			InvokeAsync("getMessageOfCurrentUser", new object[] { key }, getMessageOfCurrentUserOperationCompleted, userState);
		}

		private void OngetMessageOfCurrentUserOperationCompleted(object arg)
		{
			if (getMessageOfCurrentUserCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getMessageOfCurrentUserCompleted(this, new getMessageOfCurrentUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/delMessage", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void delMessage(int MessageID, string key)
		{
			Invoke("delMessage", new object[] { MessageID, key });
		}

		public IAsyncResult BegindelMessage(int MessageID, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("delMessage", new object[] { MessageID, key }, callback, asyncState);
		}

		public void EnddelMessage(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void delMessageAsync(int MessageID, string key)
		{
			delMessageAsync(MessageID, key, null);
		}

		public void delMessageAsync(int MessageID, string key, object userState)
		{
			if (delMessageOperationCompleted == null)
			{
				delMessageOperationCompleted = new SendOrPostCallback(OndelMessageOperationCompleted);
			}
			InvokeAsync("delMessage", new object[] { MessageID, key }, delMessageOperationCompleted, userState);
		}

		private void OndelMessageOperationCompleted(object arg)
		{
			if (delMessageCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				delMessageCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region privateNote web services APIs

		[SoapDocumentMethod("http://www.dorbevo.example/addPrivateNote", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addPrivateNote(PrivateNote note, string key)
		{
			object[] results = Invoke("addPrivateNote", new object[] { note, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddPrivateNote(PrivateNote note, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addPrivateNote", new object[] { note, key }, callback, asyncState);
		}

		public int EndaddPrivateNote(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addPrivateNoteAsync(PrivateNote note, string key)
		{
			addPrivateNoteAsync(note, key, null);
		}

		public void addPrivateNoteAsync(PrivateNote note, string key, object userState)
		{
			if (addPrivateNoteOperationCompleted == null)
			{
				addPrivateNoteOperationCompleted = new SendOrPostCallback(OnaddPrivateNoteOperationCompleted);
			}
			InvokeAsync("addPrivateNote", new object[] { note, key }, addPrivateNoteOperationCompleted, userState);
		}

		private void OnaddPrivateNoteOperationCompleted(object arg)
		{
			if (addPrivateNoteCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addPrivateNoteCompleted(this, new addPrivateNoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updatePrivateNote", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updatePrivateNote(PrivateNote note, string key)
		{
			Invoke("updatePrivateNote", new object[] { note, key });
		}

		public IAsyncResult BeginupdatePrivateNote(PrivateNote note, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updatePrivateNote", new object[] { note, key }, callback, asyncState);
		}

		public void EndupdatePrivateNote(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updatePrivateNoteAsync(PrivateNote note, string key)
		{
			updatePrivateNoteAsync(note, key, null);
		}

		public void updatePrivateNoteAsync(PrivateNote note, string key, object userState)
		{
			if (updatePrivateNoteOperationCompleted == null)
			{
				updatePrivateNoteOperationCompleted = new SendOrPostCallback(OnupdatePrivateNoteOperationCompleted);
			}
			InvokeAsync("updatePrivateNote", new object[] { note, key }, updatePrivateNoteOperationCompleted, userState);
		}

		private void OnupdatePrivateNoteOperationCompleted(object arg)
		{
			if (updatePrivateNoteCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updatePrivateNoteCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/deletePrivateNote", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void deletePrivateNote(int note_id, string key)
		{
			Invoke("deletePrivateNote", new object[] { note_id, key });
		}

		public IAsyncResult BegindeletePrivateNote(int note_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("deletePrivateNote", new object[] { note_id, key }, callback, asyncState);
		}

		public void EnddeletePrivateNote(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void deletePrivateNoteAsync(int note_id, string key)
		{
			deletePrivateNoteAsync(note_id, key, null);
		}

		public void deletePrivateNoteAsync(int note_id, string key, object userState)
		{
			if (deletePrivateNoteOperationCompleted == null)
			{
				deletePrivateNoteOperationCompleted = new SendOrPostCallback(OndeletePrivateNoteOperationCompleted);
			}
			InvokeAsync("deletePrivateNote", new object[] { note_id, key }, deletePrivateNoteOperationCompleted, userState);
		}

		private void OndeletePrivateNoteOperationCompleted(object arg)
		{
			if (deletePrivateNoteCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				deletePrivateNoteCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/addPrivateNoteTag", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addPrivateNoteTag(PrivateNoteTag tag, string key)
		{
			object[] results = Invoke("addPrivateNoteTag", new object[] { tag, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddPrivateNoteTag(PrivateNoteTag tag, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addPrivateNoteTag", new object[] { tag, key }, callback, asyncState);
		}

		public int EndaddPrivateNoteTag(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addPrivateNoteTagAsync(PrivateNoteTag tag, string key)
		{
			addPrivateNoteTagAsync(tag, key, null);
		}

		public void addPrivateNoteTagAsync(PrivateNoteTag tag, string key, object userState)
		{
			if (addPrivateNoteTagOperationCompleted == null)
			{
				addPrivateNoteTagOperationCompleted = new SendOrPostCallback(OnaddPrivateNoteTagOperationCompleted);
			}
			InvokeAsync("addPrivateNoteTag", new object[] { tag, key }, addPrivateNoteTagOperationCompleted, userState);
		}

		private void OnaddPrivateNoteTagOperationCompleted(object arg)
		{
			if (addPrivateNoteTagCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addPrivateNoteTagCompleted(this, new addPrivateNoteTagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updatePrivateNoteTag", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updatePrivateNoteTag(PrivateNoteTag tag, string key)
		{
			Invoke("updatePrivateNoteTag", new object[] { tag, key });
		}

		public IAsyncResult BeginupdatePrivateNoteTag(PrivateNoteTag tag, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updatePrivateNoteTag", new object[] { tag, key }, callback, asyncState);
		}

		public void EndupdatePrivateNoteTag(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updatePrivateNoteTagAsync(PrivateNoteTag tag, string key)
		{
			updatePrivateNoteTagAsync(tag, key, null);
		}

		public void updatePrivateNoteTagAsync(PrivateNoteTag tag, string key, object userState)
		{
			if (updatePrivateNoteTagOperationCompleted == null)
			{
				updatePrivateNoteTagOperationCompleted = new SendOrPostCallback(OnupdatePrivateNoteTagOperationCompleted);
			}
			InvokeAsync("updatePrivateNoteTag", new object[] { tag, key }, updatePrivateNoteTagOperationCompleted, userState);
		}

		private void OnupdatePrivateNoteTagOperationCompleted(object arg)
		{
			if (updatePrivateNoteTagCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updatePrivateNoteTagCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/deletePrivateNoteTag", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void deletePrivateNoteTag(int tag_id, string key)
		{
			Invoke("deletePrivateNoteTag", new object[] { tag_id, key });
		}

		public IAsyncResult BegindeletePrivateNoteTag(int tag_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("deletePrivateNoteTag", new object[] { tag_id, key }, callback, asyncState);
		}

		public void EnddeletePrivateNoteTag(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void deletePrivateNoteTagAsync(int tag_id, string key)
		{
			deletePrivateNoteTagAsync(tag_id, key, null);
		}

		public void deletePrivateNoteTagAsync(int tag_id, string key, object userState)
		{
			if (deletePrivateNoteTagOperationCompleted == null)
			{
				deletePrivateNoteTagOperationCompleted = new SendOrPostCallback(OndeletePrivateNoteTagOperationCompleted);
			}
			InvokeAsync("deletePrivateNoteTag", new object[] { tag_id, key }, deletePrivateNoteTagOperationCompleted, userState);
		}

		private void OndeletePrivateNoteTagOperationCompleted(object arg)
		{
			if (deletePrivateNoteTagCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				deletePrivateNoteTagCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPrivateNotesOfTag", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateNote[] getPrivateNotesOfTag(int tag_id, string key)
		{
			object[] results = Invoke("getPrivateNotesOfTag", new object[] { tag_id, key });
			return (PrivateNote[])results[0];
		}

		public IAsyncResult BegingetPrivateNotesOfTag(int tag_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPrivateNotesOfTag", new object[] { tag_id, key }, callback, asyncState);
		}

		public PrivateNote[] EndgetPrivateNotesOfTag(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateNote[])results[0];
		}

		public void getPrivateNotesOfTagAsync(int tag_id, string key)
		{
			getPrivateNotesOfTagAsync(tag_id, key, null);
		}

		public void getPrivateNotesOfTagAsync(int tag_id, string key, object userState)
		{
			if (getPrivateNotesOfTagOperationCompleted == null)
			{
				getPrivateNotesOfTagOperationCompleted = new SendOrPostCallback(OngetPrivateNotesOfTagOperationCompleted);
			}
			InvokeAsync("getPrivateNotesOfTag", new object[] { tag_id, key }, getPrivateNotesOfTagOperationCompleted, userState);
		}

		private void OngetPrivateNotesOfTagOperationCompleted(object arg)
		{
			if (getPrivateNotesOfTagCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPrivateNotesOfTagCompleted(this, new getPrivateNotesOfTagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPrivateNotesByTime", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateNote[] getPrivateNotesByTime(DateTime begin, DateTime end, string key)
		{
			object[] results = Invoke("getPrivateNotesByTime", new object[] { begin, end, key });
			return (PrivateNote[])results[0];
		}

		public IAsyncResult BegingetPrivateNotesByTime(DateTime begin, DateTime end, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPrivateNotesByTime", new object[] { begin, end, key }, callback, asyncState);
		}

		public PrivateNote[] EndgetPrivateNotesByTime(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateNote[])results[0];
		}

		public void getPrivateNotesByTimeAsync(DateTime begin, DateTime end, string key)
		{
			getPrivateNotesByTimeAsync(begin, end, key, null);
		}

		public void getPrivateNotesByTimeAsync(DateTime begin, DateTime end, string key, object userState)
		{
			if (getPrivateNotesByTimeOperationCompleted == null)
			{
				getPrivateNotesByTimeOperationCompleted = new SendOrPostCallback(OngetPrivateNotesByTimeOperationCompleted);
			}
			InvokeAsync("getPrivateNotesByTime", new object[] { begin, end, key }, getPrivateNotesByTimeOperationCompleted, userState);
		}

		private void OngetPrivateNotesByTimeOperationCompleted(object arg)
		{
			if (getPrivateNotesByTimeCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPrivateNotesByTimeCompleted(this, new getPrivateNotesByTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPrivateNotesCountOfMonth", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public long[] getPrivateNotesCountOfMonth(int year, string key)
		{
			object[] results = Invoke("getPrivateNotesCountOfMonth", new object[] { year, key });
			return (long[])results[0];
		}

		public IAsyncResult BegingetPrivateNotesCountOfMonth(int year, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPrivateNotesCountOfMonth", new object[] { year, key }, callback, asyncState);
		}

		public long[] EndgetPrivateNotesCountOfMonth(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (long[])results[0];
		}

		public void getPrivateNotesCountOfMonthAsync(int year, string key)
		{
			getPrivateNotesCountOfMonthAsync(year, key, null);
		}

		public void getPrivateNotesCountOfMonthAsync(int year, string key, object userState)
		{
			if (getPrivateNotesCountOfMonthOperationCompleted == null)
			{
				getPrivateNotesCountOfMonthOperationCompleted = new SendOrPostCallback(OngetPrivateNotesCountOfMonthOperationCompleted);
			}
			InvokeAsync("getPrivateNotesCountOfMonth", new object[] { year, key }, getPrivateNotesCountOfMonthOperationCompleted, userState);
		}

		private void OngetPrivateNotesCountOfMonthOperationCompleted(object arg)
		{
			if (getPrivateNotesCountOfMonthCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPrivateNotesCountOfMonthCompleted(this, new getPrivateNotesCountOfMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPrivateNotesCountOfDay", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public long[] getPrivateNotesCountOfDay(int year, int month, string key)
		{
			object[] results = Invoke("getPrivateNotesCountOfDay", new object[] { year, month, key });
			return (long[])results[0];
		}

		public IAsyncResult BegingetPrivateNotesCountOfDay(int year, int month, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPrivateNotesCountOfDay", new object[] { year, month, key }, callback, asyncState);
		}

		public long[] EndgetPrivateNotesCountOfDay(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (long[])results[0];
		}

		public void getPrivateNotesCountOfDayAsync(int year, int month, string key)
		{
			getPrivateNotesCountOfDayAsync(year, month, key, null);
		}

		public void getPrivateNotesCountOfDayAsync(int year, int month, string key, object userState)
		{
			if (getPrivateNotesCountOfDayOperationCompleted == null)
			{
				getPrivateNotesCountOfDayOperationCompleted = new SendOrPostCallback(OngetPrivateNotesCountOfDayOperationCompleted);
			}
			InvokeAsync("getPrivateNotesCountOfDay", new object[] { year, month, key }, getPrivateNotesCountOfDayOperationCompleted, userState);
		}

		private void OngetPrivateNotesCountOfDayOperationCompleted(object arg)
		{
			if (getPrivateNotesCountOfDayCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPrivateNotesCountOfDayCompleted(this, new getPrivateNotesCountOfDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPrivateNoteByID", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateNote getPrivateNoteByID(int note_id, string key)
		{
			object[] results = Invoke("getPrivateNoteByID", new object[] { note_id, key });
			return (PrivateNote)results[0];
		}

		public IAsyncResult BegingetPrivateNoteByID(int note_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPrivateNoteByID", new object[] { note_id, key }, callback, asyncState);
		}

		public PrivateNote EndgetPrivateNoteByID(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateNote)results[0];
		}

		public void getPrivateNoteByIDAsync(int note_id, string key)
		{
			getPrivateNoteByIDAsync(note_id, key, null);
		}

		public void getPrivateNoteByIDAsync(int note_id, string key, object userState)
		{
			if (getPrivateNoteByIDOperationCompleted == null)
			{
				getPrivateNoteByIDOperationCompleted = new SendOrPostCallback(OngetPrivateNoteByIDOperationCompleted);
			}
			InvokeAsync("getPrivateNoteByID", new object[] { note_id, key }, getPrivateNoteByIDOperationCompleted, userState);
		}

		private void OngetPrivateNoteByIDOperationCompleted(object arg)
		{
			if (getPrivateNoteByIDCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPrivateNoteByIDCompleted(this, new getPrivateNoteByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPrivateNoteTagByID", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateNoteTag getPrivateNoteTagByID(int tag_id, string key)
		{
			object[] results = Invoke("getPrivateNoteTagByID", new object[] { tag_id, key });
			return (PrivateNoteTag)results[0];
		}

		public IAsyncResult BegingetPrivateNoteTagByID(int tag_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPrivateNoteTagByID", new object[] { tag_id, key }, callback, asyncState);
		}

		public PrivateNoteTag EndgetPrivateNoteTagByID(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateNoteTag)results[0];
		}

		public void getPrivateNoteTagByIDAsync(int tag_id, string key)
		{
			getPrivateNoteTagByIDAsync(tag_id, key, null);
		}

		public void getPrivateNoteTagByIDAsync(int tag_id, string key, object userState)
		{
			if (getPrivateNoteTagByIDOperationCompleted == null)
			{
				getPrivateNoteTagByIDOperationCompleted = new SendOrPostCallback(OngetPrivateNoteTagByIDOperationCompleted);
			}
			InvokeAsync("getPrivateNoteTagByID", new object[] { tag_id, key }, getPrivateNoteTagByIDOperationCompleted, userState);
		}

		private void OngetPrivateNoteTagByIDOperationCompleted(object arg)
		{
			if (getPrivateNoteTagByIDCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPrivateNoteTagByIDCompleted(this, new getPrivateNoteTagByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPrivateNoteTagsOfCurrentUser", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateNoteTag[] getPrivateNoteTagsOfCurrentUser(string key)
		{
			object[] results = Invoke("getPrivateNoteTagsOfCurrentUser", new object[] { key });
			return (PrivateNoteTag[])results[0];
		}

		public IAsyncResult BegingetPrivateNoteTagsOfCurrentUser(string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPrivateNoteTagsOfCurrentUser", new object[] { key }, callback, asyncState);
		}

		public PrivateNoteTag[] EndgetPrivateNoteTagsOfCurrentUser(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateNoteTag[])results[0];
		}

		public void getPrivateNoteTagsOfCurrentUserAsync(string key)
		{
			getPrivateNoteTagsOfCurrentUserAsync(key, null);
		}

		public void getPrivateNoteTagsOfCurrentUserAsync(string key, object userState)
		{
			if (getPrivateNoteTagsOfCurrentUserOperationCompleted == null)
			{
				getPrivateNoteTagsOfCurrentUserOperationCompleted = new SendOrPostCallback(OngetPrivateNoteTagsOfCurrentUserOperationCompleted);
			}
			InvokeAsync("getPrivateNoteTagsOfCurrentUser", new object[] { key }, getPrivateNoteTagsOfCurrentUserOperationCompleted, userState);
		}

		private void OngetPrivateNoteTagsOfCurrentUserOperationCompleted(object arg)
		{
			if (getPrivateNoteTagsOfCurrentUserCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPrivateNoteTagsOfCurrentUserCompleted(this, new getPrivateNoteTagsOfCurrentUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/searchNotesByTitle", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateNote[] searchNotesByTitle(string keywords, string key)
		{
			object[] results = Invoke("searchNotesByTitle", new object[] { keywords, key });
			return (PrivateNote[])results[0];
		}

		public IAsyncResult BeginsearchNotesByTitle(string keywords, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("searchNotesByTitle", new object[] { keywords, key }, callback, asyncState);
		}

		public PrivateNote[] EndsearchNotesByTitle(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateNote[])results[0];
		}

		public void searchNotesByTitleAsync(string keywords, string key)
		{
			searchNotesByTitleAsync(keywords, key, null);
		}

		public void searchNotesByTitleAsync(string keywords, string key, object userState)
		{
			if (searchNotesByTitleOperationCompleted == null)
			{
				searchNotesByTitleOperationCompleted = new SendOrPostCallback(OnsearchNotesByTitleOperationCompleted);
			}
			InvokeAsync("searchNotesByTitle", new object[] { keywords, key }, searchNotesByTitleOperationCompleted, userState);
		}

		private void OnsearchNotesByTitleOperationCompleted(object arg)
		{
			if (searchNotesByTitleCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				searchNotesByTitleCompleted(this, new searchNotesByTitleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/searchNotesByText", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public PrivateNote[] searchNotesByText(string keywords, string key)
		{
			object[] results = Invoke("searchNotesByText", new object[] { keywords, key });
			return (PrivateNote[])results[0];
		}

		public IAsyncResult BeginsearchNotesByText(string keywords, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("searchNotesByText", new object[] { keywords, key }, callback, asyncState);
		}

		public PrivateNote[] EndsearchNotesByText(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (PrivateNote[])results[0];
		}

		public void searchNotesByTextAsync(string keywords, string key)
		{
			searchNotesByTextAsync(keywords, key, null);
		}

		public void searchNotesByTextAsync(string keywords, string key, object userState)
		{
			if (searchNotesByTextOperationCompleted == null)
			{
				searchNotesByTextOperationCompleted = new SendOrPostCallback(OnsearchNotesByTextOperationCompleted);
			}
			InvokeAsync("searchNotesByText", new object[] { keywords, key }, searchNotesByTextOperationCompleted, userState);
		}

		private void OnsearchNotesByTextOperationCompleted(object arg)
		{
			if (searchNotesByTextCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				searchNotesByTextCompleted(this, new searchNotesByTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region rssGroup web services APIs

		[SoapDocumentMethod("http://www.dorbevo.example/getRssGroupsOfCurrentUser", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public RssGroup[] getRssGroupsOfCurrentUser(string key)
		{
			object[] results = Invoke("getRssGroupsOfCurrentUser", new object[] { key });
			return (RssGroup[])results[0];
		}

		public IAsyncResult BegingetRssGroupsOfCurrentUser(string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getRssGroupsOfCurrentUser", new object[] { key }, callback, asyncState);
		}

		public RssGroup[] EndgetRssGroupsOfCurrentUser(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (RssGroup[])results[0];
		}

		public void getRssGroupsOfCurrentUserAsync(string key)
		{
			getRssGroupsOfCurrentUserAsync(key, null);
		}

		public void getRssGroupsOfCurrentUserAsync(string key, object userState)
		{
			if (getRssGroupsOfCurrentUserOperationCompleted == null)
			{
				getRssGroupsOfCurrentUserOperationCompleted = new SendOrPostCallback(OngetRssGroupsOfCurrentUserOperationCompleted);
			}
			InvokeAsync("getRssGroupsOfCurrentUser", new object[] { key }, getRssGroupsOfCurrentUserOperationCompleted, userState);
		}

		private void OngetRssGroupsOfCurrentUserOperationCompleted(object arg)
		{
			if (getRssGroupsOfCurrentUserCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getRssGroupsOfCurrentUserCompleted(this, new getRssGroupsOfCurrentUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getPublicRssGroups", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public RssGroup[] getPublicRssGroups(string key)
		{
			object[] results = Invoke("getPublicRssGroups", new object[] { key });
			return (RssGroup[])results[0];
		}

		public IAsyncResult BegingetPublicRssGroups(string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getPublicRssGroups", new object[] { key }, callback, asyncState);
		}

		public RssGroup[] EndgetPublicRssGroups(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (RssGroup[])results[0];
		}

		public void getPublicRssGroupsAsync(string key)
		{
			getPublicRssGroupsAsync(key, null);
		}

		public void getPublicRssGroupsAsync(string key, object userState)
		{
			if (getPublicRssGroupsOperationCompleted == null)
			{
				getPublicRssGroupsOperationCompleted = new SendOrPostCallback(OngetPublicRssGroupsOperationCompleted);
			}
			InvokeAsync("getPublicRssGroups", new object[] { key }, getPublicRssGroupsOperationCompleted, userState);
		}

		private void OngetPublicRssGroupsOperationCompleted(object arg)
		{
			if (getPublicRssGroupsCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getPublicRssGroupsCompleted(this, new getPublicRssGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/addRssGroup", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addRssGroup(RssGroup rssGroup, string key)
		{
			object[] results = Invoke("addRssGroup", new object[] { rssGroup, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddRssGroup(RssGroup rssGroup, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addRssGroup", new object[] { rssGroup, key }, callback, asyncState);
		}

		public int EndaddRssGroup(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addRssGroupAsync(RssGroup rssGroup, string key)
		{
			addRssGroupAsync(rssGroup, key, null);
		}

		public void addRssGroupAsync(RssGroup rssGroup, string key, object userState)
		{
			if (addRssGroupOperationCompleted == null)
			{
				addRssGroupOperationCompleted = new SendOrPostCallback(OnaddRssGroupOperationCompleted);
			}
			InvokeAsync("addRssGroup", new object[] { rssGroup, key }, addRssGroupOperationCompleted, userState);
		}

		private void OnaddRssGroupOperationCompleted(object arg)
		{
			if (addRssGroupCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addRssGroupCompleted(this, new addRssGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updateRssGroup", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updateRssGroup(RssGroup rssGroup, string key)
		{
			Invoke("updateRssGroup", new object[] { rssGroup, key });
		}

		public IAsyncResult BeginupdateRssGroup(RssGroup rssGroup, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updateRssGroup", new object[] { rssGroup, key }, callback, asyncState);
		}

		public void EndupdateRssGroup(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updateRssGroupAsync(RssGroup rssGroup, string key)
		{
			updateRssGroupAsync(rssGroup, key, null);
		}

		public void updateRssGroupAsync(RssGroup rssGroup, string key, object userState)
		{
			if (updateRssGroupOperationCompleted == null)
			{
				updateRssGroupOperationCompleted = new SendOrPostCallback(OnupdateRssGroupOperationCompleted);
			}
			InvokeAsync("updateRssGroup", new object[] { rssGroup, key }, updateRssGroupOperationCompleted, userState);
		}

		private void OnupdateRssGroupOperationCompleted(object arg)
		{
			if (updateRssGroupCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updateRssGroupCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/delRssGroup", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void delRssGroup(int rssGroup_id, string key)
		{
			Invoke("delRssGroup", new object[] { rssGroup_id, key });
		}

		public IAsyncResult BegindelRssGroup(int rssGroup_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("delRssGroup", new object[] { rssGroup_id, key }, callback, asyncState);
		}

		public void EnddelRssGroup(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void delRssGroupAsync(int rssGroup_id, string key)
		{
			delRssGroupAsync(rssGroup_id, key, null);
		}

		public void delRssGroupAsync(int rssGroup_id, string key, object userState)
		{
			if (delRssGroupOperationCompleted == null)
			{
				delRssGroupOperationCompleted = new SendOrPostCallback(OndelRssGroupOperationCompleted);
			}
			InvokeAsync("delRssGroup", new object[] { rssGroup_id, key }, delRssGroupOperationCompleted, userState);
		}

		private void OndelRssGroupOperationCompleted(object arg)
		{
			if (delRssGroupCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				delRssGroupCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region rss web services APIs

		[SoapDocumentMethod("http://www.dorbevo.example/addRss", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public int addRss(Rss rss, string key)
		{
			object[] results = Invoke("addRss", new object[] { rss, key });
			return (int)results[0];
		}

		public IAsyncResult BeginaddRss(Rss rss, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addRss", new object[] { rss, key }, callback, asyncState);
		}

		public int EndaddRss(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (int)results[0];
		}

		public void addRssAsync(Rss rss, string key)
		{
			addRssAsync(rss, key, null);
		}

		public void addRssAsync(Rss rss, string key, object userState)
		{
			if (addRssOperationCompleted == null)
			{
				addRssOperationCompleted = new SendOrPostCallback(OnaddRssOperationCompleted);
			}
			InvokeAsync("addRss", new object[] { rss, key }, addRssOperationCompleted, userState);
		}

		private void OnaddRssOperationCompleted(object arg)
		{
			if (addRssCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addRssCompleted(this, new addRssCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/updateRss", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void updateRss(Rss rss, string key)
		{
			Invoke("updateRss", new object[] { rss, key });
		}

		public IAsyncResult BeginupdateRss(Rss rss, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("updateRss", new object[] { rss, key }, callback, asyncState);
		}

		public void EndupdateRss(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void updateRssAsync(Rss rss, string key)
		{
			updateRssAsync(rss, key, null);
		}

		public void updateRssAsync(Rss rss, string key, object userState)
		{
			if (updateRssOperationCompleted == null)
			{
				updateRssOperationCompleted = new SendOrPostCallback(OnupdateRssOperationCompleted);
			}
			InvokeAsync("updateRss", new object[] { rss, key }, updateRssOperationCompleted, userState);
		}

		private void OnupdateRssOperationCompleted(object arg)
		{
			if (updateRssCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				updateRssCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/delRss", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void delRss(int rss_id, string key)
		{
			Invoke("delRss", new object[] { rss_id, key });
		}

		public IAsyncResult BegindelRss(int rss_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("delRss", new object[] { rss_id, key }, callback, asyncState);
		}

		public void EnddelRss(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void delRssAsync(int rss_id, string key)
		{
			delRssAsync(rss_id, key, null);
		}

		public void delRssAsync(int rss_id, string key, object userState)
		{
			if (delRssOperationCompleted == null)
			{
				delRssOperationCompleted = new SendOrPostCallback(OndelRssOperationCompleted);
			}
			InvokeAsync("delRss", new object[] { rss_id, key }, delRssOperationCompleted, userState);
		}

		private void OndelRssOperationCompleted(object arg)
		{
			if (delRssCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				delRssCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region topic web services APIs

		[SoapDocumentMethod("http://www.dorbevo.example/addTopic", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void addTopic(Topic topic, string key)
		{
			Invoke("addTopic", new object[] { topic, key });
		}

		public IAsyncResult BeginaddTopic(Topic topic, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("addTopic", new object[] { topic, key }, callback, asyncState);
		}

		public void EndaddTopic(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void addTopicAsync(Topic topic, string key)
		{
			addTopicAsync(topic, key, null);
		}

		public void addTopicAsync(Topic topic, string key, object userState)
		{
			if (addTopicOperationCompleted == null)
			{
				addTopicOperationCompleted = new SendOrPostCallback(OnaddTopicOperationCompleted);
			}
			InvokeAsync("addTopic", new object[] { topic, key }, addTopicOperationCompleted, userState);
		}

		private void OnaddTopicOperationCompleted(object arg)
		{
			if (addTopicCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				addTopicCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getTopicsByTime", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public Topic[] getTopicsByTime(int user_id, DateTime begin, DateTime end, string key)
		{
			object[] results = Invoke("getTopicsByTime", new object[] { user_id, begin, end, key });
			return (Topic[])results[0];
		}

		public IAsyncResult BegingetTopicsByTime(int user_id, DateTime begin, DateTime end, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getTopicsByTime", new object[] { user_id, begin, end, key }, callback, asyncState);
		}

		public Topic[] EndgetTopicsByTime(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (Topic[])results[0];
		}

		public void getTopicsByTimeAsync(int user_id, DateTime begin, DateTime end, string key)
		{
			getTopicsByTimeAsync(user_id, begin, end, key, null);
		}

		public void getTopicsByTimeAsync(int user_id, DateTime begin, DateTime end, string key, object userState)
		{
			if (getTopicsByTimeOperationCompleted == null)
			{
				getTopicsByTimeOperationCompleted = new SendOrPostCallback(OngetTopicsByTimeOperationCompleted);
			}
			InvokeAsync("getTopicsByTime", new object[] { user_id, begin, end, key }, getTopicsByTimeOperationCompleted, userState);
		}

		private void OngetTopicsByTimeOperationCompleted(object arg)
		{
			if (getTopicsByTimeCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getTopicsByTimeCompleted(this, new getTopicsByTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/delTopic", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[SoapHeader("XMSoapHeaderValue")]
		public void delTopic(int topic_id, string key)
		{
			Invoke("delTopic", new object[] { topic_id, key });
		}

		public IAsyncResult BegindelTopic(int topic_id, string key, AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("delTopic", new object[] { topic_id, key }, callback, asyncState);
		}

		public void EnddelTopic(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult);
		}

		public void delTopicAsync(int topic_id, string key)
		{
			delTopicAsync(topic_id, key, null);
		}

		public void delTopicAsync(int topic_id, string key, object userState)
		{
			if (delTopicOperationCompleted == null)
			{
				delTopicOperationCompleted = new SendOrPostCallback(OndelTopicOperationCompleted);
			}
			InvokeAsync("delTopic", new object[] { topic_id, key }, delTopicOperationCompleted, userState);
		}

		private void OndelTopicOperationCompleted(object arg)
		{
			if (delTopicCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				delTopicCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		#region version control web services APIs

		[SoapDocumentMethod("http://www.dorbevo.example/getLastVersion", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int getLastVersion(out string updateDate, out string updateDesc)
		{
			object[] results = Invoke("getLastVersion", new object[0]);
			updateDate = (string)results[1];
			updateDesc = (string)results[2];
			return (int)results[0];
		}

		public IAsyncResult BegingetLastVersion(AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getLastVersion", new object[0], callback, asyncState);
		}

		public int EndgetLastVersion(IAsyncResult asyncResult, out string updateDate, out string updateDesc)
		{
			object[] results = EndInvoke(asyncResult);
			updateDate = (string)results[1];
			updateDesc = (string)results[2];
			return (int)results[0];
		}

		public void getLastVersionAsync()
		{
			getLastVersionAsync(null);
		}

		public void getLastVersionAsync(object userState)
		{
			if (getLastVersionOperationCompleted == null)
			{
				getLastVersionOperationCompleted = new SendOrPostCallback(OngetLastVersionOperationCompleted);
			}
			InvokeAsync("getLastVersion", new object[0], getLastVersionOperationCompleted, userState);
		}

		private void OngetLastVersionOperationCompleted(object arg)
		{
			if (getLastVersionCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getLastVersionCompleted(this, new getLastVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getUpdateData", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public XmlNode getUpdateData()
		{
			object[] results = Invoke("getUpdateData", new object[0]);
			return (XmlNode)results[0];
		}

		public IAsyncResult BegingetUpdateData(AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getUpdateData", new object[0], callback, asyncState);
		}

		public XmlNode EndgetUpdateData(IAsyncResult asyncResult)
		{
			object[] results = EndInvoke(asyncResult);
			return (XmlNode)results[0];
		}

		public void getUpdateDataAsync()
		{
			getUpdateDataAsync(null);
		}

		public void getUpdateDataAsync(object userState)
		{
			if (getUpdateDataOperationCompleted == null)
			{
				getUpdateDataOperationCompleted = new SendOrPostCallback(OngetUpdateDataOperationCompleted);
			}
			InvokeAsync("getUpdateData", new object[0], getUpdateDataOperationCompleted, userState);
		}

		private void OngetUpdateDataOperationCompleted(object arg)
		{
			if (getUpdateDataCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getUpdateDataCompleted(this, new getUpdateDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://www.dorbevo.example/getLastVersion2", RequestNamespace = "http://www.dorbevo.example/", ResponseNamespace = "http://www.dorbevo.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int getLastVersion2(out string updateDate, out string updateDesc)
		{
			object[] results = Invoke("getLastVersion2", new object[0]);
			updateDate = (string)results[1];
			updateDesc = (string)results[2];
			return (int)results[0];
		}

		public IAsyncResult BegingetLastVersion2(AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("getLastVersion2", new object[0], callback, asyncState);
		}

		public int EndgetLastVersion2(IAsyncResult asyncResult, out string updateDate, out string updateDesc)
		{
			object[] results = EndInvoke(asyncResult);
			updateDate = (string)results[1];
			updateDesc = (string)results[2];
			return (int)results[0];
		}

		public void getLastVersion2Async()
		{
			getLastVersion2Async(null);
		}

		public void getLastVersion2Async(object userState)
		{
			if (getLastVersion2OperationCompleted == null)
			{
				getLastVersion2OperationCompleted = new SendOrPostCallback(OngetLastVersion2OperationCompleted);
			}
			InvokeAsync("getLastVersion2", new object[0], getLastVersion2OperationCompleted, userState);
		}

		private void OngetLastVersion2OperationCompleted(object arg)
		{
			if (getLastVersion2Completed != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				getLastVersion2Completed(this, new getLastVersion2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		#endregion

		public new void CancelAsync(object userState)
		{
			base.CancelAsync(userState);
		}
	}
}
