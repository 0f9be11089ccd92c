/*
 * Interfaces for the session audit's components: the audit user, its details and licences, and
 * their collections. Also declares the IUserAudit contract and UserAuditContext, which carries one
 * audit call's user, its reason and the HTTP session. Many of these interfaces declare no members
 * here.
 */
using System;
using System.Web.SessionState;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;

namespace Welririx.Core.License.Audit
{
    public interface IUserBase
    {
        int AuditUserKey { get; set; }
    }

    public interface IUser : IUserBase, IComponent, IReadOnlyComponent
    {
        string UserName { get; }
    }

    public interface IUserCollectionBase
    {
    }

    public interface IUserCollection
    {
    }

    public interface IDetailBase
    {
        int DetailsKey { get; set; }
    }

    public interface IDetail : IDetailBase
    {
        DateTime LogoutTime { get; }
    }

    public interface IDetailCollectionBase
    {
        /// <summary>
        /// Set-only: a detail collection takes an audit user key but does not expose it back.
        /// </summary>
        int AuditUser { set; }
    }

    public interface IDetailCollection
    {
    }

    public interface ILicenseBase
    {
    }

    public interface ILicense
    {
    }

    public interface ILicenseCollectionBase
    {
        int Detail { set; }
    }

    public interface ILicenseCollection
    {
    }

    /// <summary>What audits a user's session.</summary>
    public interface IUserAudit
    {
        /// <summary>
        /// Every call gets its user, reason and session from the context, not from the
        /// implementation's own fields.
        /// </summary>
        void Update(UserAuditContext context);
    }

    /// <summary>Why the session audit is called.</summary>
    public enum AuditType
    {
        Login,
        PostBack,
        Logout
    }

    /// <summary>One call of the session audit: the user, the kind of request and the HTTP session.</summary>
    public class UserAuditContext
    {
        /// <summary>session may be null: the audit then uses HttpContext.Current's session.</summary>
        public UserAuditContext(IAccessUser currentUser, AuditType type, HttpSessionState session)
        {
            CurrentUser = currentUser;
            Type = type;
            Session = session;
            // Fixed at construction from the argument, so it stays false when the audit must find
            // a session itself even if Session is later resolved elsewhere.
            WasSessionProvided = session != null;
        }

        public IAccessUser CurrentUser { get; private set; }
        public HttpSessionState Session { get; private set; }
        public AuditType Type { get; private set; }
        public bool WasSessionProvided { get; private set; }
    }
}
