/*
 * Interfaces for the licensing components, which are purchased, server and user licences and their
 * collections, and the column enum of purchased licence data. IServerLicenseCollection is the only
 * collection interface here that declares an operation.
 */
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.License
{
    public interface ILicenseStructure
    {
        int NumberLicense { get; }
    }

    public interface IPurchasedLicenseBase
    {
        int LicenseKey { get; set; }
    }

    public interface IPurchasedLicense : IPurchasedLicenseBase, IComponent, IReadOnlyComponent
    {
    }

    public interface IPurchasedLicenseCollectionBase
    {
    }

    public interface IPurchasedLicenseCollection
    {
    }

    public interface IServerLicenseBase
    {
    }

    public interface IServerLicense
    {
    }

    public interface IServerLicenseCollectionBase
    {
        int LicenseKey { set; }
    }

    public interface IServerLicenseCollection
    {
        /// <summary>
        /// The count of used licences for licKey comes back through number, and the Result reports
        /// whether the lookup worked.
        /// </summary>
        Result GetNumberOfUsedLicense(CDBProvider Provider, int licKey, out int number);
    }

    public interface IUserLicenseBase
    {
    }

    public interface IUserLicense
    {
    }

    public interface IUserLicenseCollectionBase
    {
        int License { set; }
    }

    public interface IUserLicenseCollection
    {
    }

    /// <summary>The columns of PurchasedLicenseBaseData, in the order of its flags.</summary>
    public enum ePurchasedLicenseColumns
    {
        /// <summary>
        /// Values run alphabetically from 0 to 7 and serve as flag positions, so inserting a column
        /// shifts every later flag.
        /// </summary>
        ADDBY = 0,
        ADDDTTM = 1,
        LICENSECONTENT = 2,
        LICENSEKEY = 3,
        LICENSENAME = 4,
        LICENSETYPE = 5,
        MODBY = 6,
        MODDTTM = 7
    }
}
