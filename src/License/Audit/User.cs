/*
 * Tracks the current user's session activity in audit records. Update(UserAuditContext) is the
 * entry point: it reads per-user state from the ASP.NET session, creates or resets the audit user
 * row and a detail row on the first call, and on later calls moves the logout time forward on
 * both. Postback calls are limited to one database write per five minutes through LastUpdated.
 * Database writes run inside savepoint transactions, and the session state is written back around
 * each step so the next request sees it. The base Add, Update and Delete overrides throw
 * NotSupportedException.
 */
namespace Welririx.Core.License.Audit
{
    using Welririx.Core;
    using Welririx.Core.AccessControl;
    using Welririx.Core.Business;
    using Welririx.Core.License;
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using System.Web;
    using System.Web.SessionState;
    using System.Xml.Serialization;

    [Serializable]
    public class User : UserBase, IUser, IUserBase, IComponent, INonValidateComponent, IReadOnlyComponent, IDisposable, IXmlSerializable, ITransactable, IStateManager, IUserAudit
    {
        /// <summary>
        /// Savepoint names passed to the Begin, Commit and RollBack transaction calls; each
        /// operation uses its own name so its commit or rollback pairs with its own begin.
        /// </summary>
        private const string AddLicenseSavePoint = "AL_1042_4085";
        private const string AddSavePoint = "A_1042_4085";
        private const string DeleteLicenseSavePoint = "DL_1042_4085";
        private const string DeleteSavePoint = "D_1042_4085";
        private const string UpdateLicenseSavePoint = "UL_1042_4085";
        private const string UpdateSavePoint = "U_1042_4085";

        public User()
        {
        }

        public User(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override Result Add()
        {
            throw new NotSupportedException("This method is not supported. Use the Update method.");
        }

        /// <summary>
        /// Creates the detail row for this session with login time set to currentDate and logout
        /// time five seconds later, e.g. login 09:00:00 gives logout 09:00:05. The detail is linked
        /// through information.User, so AddOrResetAuditUser must run first.
        /// </summary>
        private void AddDetail(UserAuditContext context, AuditUserInformation information, DateTime currentDate)
        {
            Detail detail = ServerApplication.NewComponent<IDetail>(context.CurrentUser) as Detail;
            detail.LoginTime = currentDate;
            detail.LogoutTime = currentDate.AddSeconds(5.0);
            detail.AuditUser.AuditUserKey = information.User.AuditUserKey;
            detail.ControllerAdd().Assert();
            this.Log("Adding detail record for user session.");
            information.Detail = detail;
            // The WELRIRIX8 account gets a detail record but no license rows. The comparison
            // ignores case.
            if (string.Compare(information.User.UserName, "WELRIRIX8", StringComparison.OrdinalIgnoreCase) != 0)
            {
                this.AddLicenses(context, information);
            }
            this.Log("Detail record for user session added.");
        }

        /// <summary>
        /// Looks up the license names held by the current user and writes one license row per name
        /// under the new detail key. All rows are written inside one savepoint transaction, so an
        /// exception partway through rolls back the rows already added and is rethrown. An empty
        /// list commits with no rows.
        /// </summary>
        private void AddLicenses(UserAuditContext context, AuditUserInformation information)
        {
            LicenseCheck check = new LicenseCheck(context.CurrentUser.GetProvider(), ServerApplication.AgencyID);
            ArrayList licenses;
            check.GetMyLicense(context.CurrentUser.UserKey, out licenses).Assert();
            this.Log("Adding licenses for detail record. License Count={0}", licenses.Count);
            context.CurrentUser.BeginTransaction(AddLicenseSavePoint).Assert();
            try
            {
                License license = ServerApplication.NewComponent<ILicense>(context.CurrentUser) as License;
                foreach (string licenseName in licenses)
                {
                    // The same License component is reused for every name. LicenseKey is cleared
                    // to 0, and the detail key and name are set, before each ControllerAdd so
                    // values from the previous iteration don't carry into the next insert.
                    license.LicenseKey = 0;
                    license.Detail.DetailsKey = information.Detail.DetailsKey;
                    license.LicenseName = licenseName;
                    this.Log("Adding license {0}.", licenseName);
                    license.ControllerAdd().Assert();
                }
                context.CurrentUser.CommitTransaction(AddLicenseSavePoint).Assert();
                this.Log("Licenses added for detail record.");
            }
            catch (Exception)
            {
                context.CurrentUser.RollBackTransaction(AddLicenseSavePoint).Assert();
                throw;
            }
        }

        /// <summary>
        /// Inserts this audit user inside its own savepoint. If BeginTransaction fails, its result
        /// is returned and nothing is inserted. If the insert fails or throws, the rollback's
        /// result is merged into the returned result. An exception is also recorded as an
        /// ExceptionAdding error instead of being rethrown.
        /// </summary>
        internal Result AddUser()
        {
            Result result = Result.Success;
            result = base.BeginTransaction(AddSavePoint);
            if (result.IsSuccess)
            {
                try
                {
                    result = base.AddInternal();
                    if (result.IsSuccess)
                    {
                        result = base.CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        result = result.Add(base.RollBackTransaction(AddSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    result = result.Add(base.RollBackTransaction(AddSavePoint));
                    result = result.Add(new Result(ResultCode.ExceptionAdding, ResultSeverity.Error, exception));
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the current user's audit row through CheckForDuplicate. If one exists, it is
        /// loaded by the returned key; otherwise a new row is added. Either way LastLogin becomes
        /// currentDate, LastLogout is cleared to the null default, and the component is kept in
        /// information.User for later updates.
        /// </summary>
        private void AddOrResetAuditUser(UserAuditContext context, AuditUserInformation information, DateTime currentDate)
        {
            User user = ServerApplication.NewComponent<IUser>(context.CurrentUser) as User;
            user.User = context.CurrentUser;
            object duplicateKey;
            if (user.CheckForDuplicate(out duplicateKey))
            {
                user.AuditUserKey = Convert.ToInt32(duplicateKey);
                user.LoadByKey().Assert();
                user.LastLogin = currentDate;
                user.LastLogout = NullDefault.DateTimeDefault;
                user.UserName = user.User.UserName;
                user.BatchFlags |= ComponentBatchFlags.ManualTransactionStateAndData;
                user.UpdateUser().Assert();
                this.Log("Initializing user auditing for this session. Resetting audit user record.");
            }
            else
            {
                user.LastLogin = currentDate;
                user.LastLogout = NullDefault.DateTimeDefault;
                user.UserName = user.User.UserName;
                user.BatchFlags |= ComponentBatchFlags.ManualTransactionStateAndData;
                user.AddUser().Assert();
                this.Log("Initializing user auditing for this session. Adding audit user record since no previous record was found.");
            }
            information.User = user;
        }

        public override Result Delete()
        {
            throw new NotSupportedException(" Audit User's cannot be deleted.");
        }

        /// <summary>
        /// Returns the state stored in the session under this user's key, or a fresh instance with
        /// LastUpdated null when nothing is stored yet; the fresh instance is not put in the
        /// session here. Returns null when no session is available, and Update then only logs and
        /// skips auditing.
        /// </summary>
        private AuditUserInformation GetInformation(UserAuditContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            AuditUserInformation information = null;
            HttpSessionState httpSession = this.GetHttpSession(context);
            if (httpSession != null)
            {
                string auditSessionId = this.GetAuditSessionId(context);
                if (httpSession[auditSessionId] != null)
                {
                    return (AuditUserInformation) httpSession[auditSessionId];
                }
                information = new AuditUserInformation {
                    LastUpdated = null
                };
            }
            return information;
        }

        /// <summary>
        /// The key is built from the user key, e.g. UserKey 42 gives "audit_42_information", so
        /// state is kept separately per user key.
        /// </summary>
        private string GetAuditSessionId(UserAuditContext context)
        {
            IAccessUser currentUser = context.CurrentUser;
            return string.Format("audit_{0}_information", currentUser.UserKey);
        }

        /// <summary>
        /// Prefers the session carried on the context and falls back to
        /// HttpContext.Current.Session. Returns null when neither exists, such as outside a web
        /// request.
        /// </summary>
        private HttpSessionState GetHttpSession(UserAuditContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            HttpSessionState state = null;
            if (context.Session != null)
            {
                return context.Session;
            }
            if (HttpContext.Current != null)
            {
                state = HttpContext.Current.Session;
            }
            return state;
        }

        private void Log(string message, params object[] args)
        {
            this.Log(ResultSeverity.Informational, message, args);
        }

        private void Log(ResultSeverity severity, string message, params object[] args)
        {
            // string.Format runs only when arguments are supplied, so a message passed without
            // arguments may contain braces without causing a FormatException.
            if ((args != null) && (args.Length > 0))
            {
                message = string.Format(message, args);
            }
            ServerApplication.LogEntry("User Audit", null, ResultSeverity.Informational, 0L, message);
        }

        private void SetInformation(UserAuditContext context, AuditUserInformation information)
        {
            this.SetInformation(context, information, null);
        }

        /// <summary>
        /// The update callback runs only when a session exists. The entry is added on the first
        /// store and replaced under the same key afterwards.
        /// </summary>
        private void SetInformation(UserAuditContext context, AuditUserInformation information, Action<AuditUserInformation> update)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            if (information == null)
            {
                throw new ArgumentNullException("information");
            }
            HttpSessionState httpSession = this.GetHttpSession(context);
            if (httpSession != null)
            {
                if (update != null)
                {
                    update(information);
                }
                string auditSessionId = this.GetAuditSessionId(context);
                if (httpSession[auditSessionId] == null)
                {
                    httpSession.Add(this.GetAuditSessionId(context), information);
                }
                else
                {
                    httpSession[auditSessionId] = information;
                }
            }
        }

        public void Update(UserAuditContext context)
        {
            AuditType type = context.Type;
            AuditUserInformation information = this.GetInformation(context);
            if (information != null)
            {
                DateTime now = DateTime.Now;
                DateTime nextCheck = now.AddMinutes(5.0);
                // Every postback records its time, even when the check below skips the database
                // write, so a later Logout can use that time.
                if (type == AuditType.PostBack)
                {
                    this.SetInformation(context, information, delegate (AuditUserInformation i) {
                        i.LastPostback = now;
                    });
                }
                // Postbacks are throttled: each run sets LastUpdated five minutes ahead. A
                // postback at 10:00 sets 10:05, one at 10:03 is skipped and one at 10:05 runs
                // again. Any other audit type always runs, and so does the first call, when
                // LastUpdated is null.
                if ((information.LastUpdated == null) || ((now >= information.LastUpdated) || (type != AuditType.PostBack)))
                {
                    this.Log("Started. Type={0} LastUpdated={1} Next Check={2}", type, information.LastUpdated, nextCheck);
                    this.SetInformation(context, information, i => i.LastUpdated = nextCheck);
                    if (!information.IsAuditStarted || (information.Detail == null))
                    {
                        // IsAuditStarted is set before the records are written. If adding the
                        // audit user or the detail throws, Detail stays null and the next call
                        // starts the audit again.
                        this.SetInformation(context, information, delegate (AuditUserInformation i) {
                            i.IsAuditStarted = true;
                        });
                        this.Log("Initializing user auditing for this session.");
                        this.AddOrResetAuditUser(context, information, now);
                        this.AddDetail(context, information, now);
                        // The new detail's logout time, login plus five seconds, becomes the audit
                        // user's LastLogout.
                        this.UpdateAuditUser(information, information.Detail.LogoutTime);
                    }
                    else
                    {
                        DateTime logoutTime = now;
                        // A Logout that has a recorded postback and a session supplied on the
                        // context uses the last postback time instead of now. For example, a last
                        // postback at 10:12 and a logout processed at 10:40 gives a logout time of
                        // 10:12.
                        if (((type == AuditType.Logout) && (information.LastPostback != null)) && context.WasSessionProvided)
                        {
                            logoutTime = information.LastPostback.Value;
                        }
                        this.Log("Updating logout time. {0} LogoutTime={1}", (type == AuditType.Logout) ? "Audit type is Logout. LastPostback time used instead to ensure accuracy." : "Using current date time.", logoutTime);
                        this.UpdateDetail(information, logoutTime);
                        this.UpdateAuditUser(information, logoutTime);
                    }
                    // Stores the state again after the writes, so the Detail and User components
                    // assigned during this call are in the session.
                    this.SetInformation(context, information);
                    this.Log("Completed.");
                }
            }
            else
            {
                this.Log("Auditing ({0}) attempted. HttpContext.Current or HttpContext.Current.Session is null.", type);
            }
        }

        public override Result Update()
        {
            throw new NotSupportedException("This method is not supported, please use the UpdateUserAudit method.");
        }

        internal Result UpdateUser()
        {
            Result result = Result.Success;
            result = base.BeginTransaction(UpdateSavePoint);
            if (result.IsSuccess)
            {
                try
                {
                    result = base.UpdateInternal();
                    if (result.IsSuccess)
                    {
                        result = base.CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        result = result.Add(base.RollBackTransaction(UpdateSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    result = result.Add(base.RollBackTransaction(UpdateSavePoint));
                    result = result.Add(new Result(ResultCode.ExceptionUpdating, ResultSeverity.Error, exception));
                }
            }
            return result;
        }

        /// <summary>
        /// Needs the detail created by AddDetail; sets its logout time and saves it.
        /// </summary>
        private void UpdateDetail(AuditUserInformation information, DateTime logoutTime)
        {
            Detail detail = information.Detail as Detail;
            detail.LogoutTime = logoutTime;
            detail.ControllerUpdate().Assert();
            information.Detail = detail;
        }

        /// <summary>
        /// Moves LastLogout on the stored audit user and saves it through UpdateUser in its own
        /// savepoint.
        /// </summary>
        private void UpdateAuditUser(AuditUserInformation information, DateTime logoutTime)
        {
            User user = information.User as User;
            user.LastLogout = logoutTime;
            user.BatchFlags |= ComponentBatchFlags.ManualTransactionStateAndData;
            user.UpdateUser().Assert();
            information.User = user;
        }

        /// <summary>
        /// Per-user audit state kept in the session between requests: whether setup ran, the detail
        /// and audit user components, the last postback time, and the time after which the next
        /// throttled postback write may run.
        /// </summary>
        public class AuditUserInformation
        {
            public bool IsAuditStarted { get; set; }

            public IDetail Detail { get; set; }

            public DateTime? LastPostback { get; set; }

            public DateTime? LastUpdated { get; set; }

            public IUser User { get; set; }
        }
    }

    [Serializable]
    public class UserCollection : UserCollectionBase, IUserCollection, IUserCollectionBase, IComponentCollection, IComponent, INonValidateComponent, IReadOnlyComponent, IDisposable, IXmlSerializable, ITransactable, IStateManager, Welririx.Core.Data.Paging.IPager, ICollection, IEnumerable, System.ComponentModel.IListSource
    {
        public UserCollection()
        {
        }

        public UserCollection(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
