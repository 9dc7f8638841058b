using System;
using System.IO;
using System.Xml.Serialization;

namespace IxmeRa.Services
{
    /// <summary>
    /// A licence for this user on this computer: the record the licence server issues when a product
    /// key is activated or a free trial started (the XML of this class), kept in the licence store
    /// (LicenceManager). A Licence made here without a record stands for no licence (State None) or a
    /// store that could not be read or belongs to another site (State Invalid); neither has features.
    /// </summary>
    [XmlRoot("Licence")]
    public class Licence
    {
        /// <summary>
        /// What the licence is. FreeTrial and Commercial are kept when the licence expires.
        /// </summary>
        public enum _States
        {
            /// <summary>No licence is activated.</summary>
            None,
            /// <summary>The store holds a licence that cannot be read, or one activated for another site.</summary>
            Invalid,
            FreeTrial,
            /// <summary>A purchased licence.</summary>
            Commercial,
            /// <summary>
            /// A purchased licence as the services utility names it: the licence that is deactivated
            /// (moved to another computer); a free trial stays with the site. Records name it Commercial.
            /// </summary>
            [XmlIgnore]
            Valid = Commercial,
        }

        /// <summary>
        /// The features a licence gives; an edition is a set of them (see LicenceManager.DescribeProduct).
        /// </summary>
        [Flags]
        public enum Features
        {
            None = 0,
            Standard = 1,
            Quality = 2,
            Medical = 4,
            MethodEvaluation = 8,
            Ultimate = Standard | Quality | Medical | MethodEvaluation,
        }

        public _States State = _States.None;

        public string ProductKey;

        /// <summary>The site (LicenceManager.SiteId) the licence was activated for.</summary>
        public Guid SiteId;

        /// <summary>SiteId, by the name the add-in's links use.</summary>
        public Guid LicenceSiteOid { get { return SiteId; } }

        public Features LicencedFeatures = Features.None;

        /// <summary>
        /// The editions in the order of LicenceManager.Editions; None where the features are no edition.
        /// </summary>
        public enum Editions
        {
            None,
            Standard,
            Quality,
            Medical,
            MethodEvaluation,
            Ultimate,
        }

        /// <summary>
        /// The edition the licence gives, whether or not it has expired; None without a licence.
        /// </summary>
        public Editions Edition
        {
            get { return (Editions)(Array.IndexOf(LicenceManager.Editions, LicencedFeatures) + 1); }
        }

        /// <summary>A floating licence: a seat is acquired from the licence server while it is used.</summary>
        public bool IsNetworkLicence;

        /// <summary>When the licence was activated; a clock before it has been set back.</summary>
        public DateTime Activated;

        /// <summary>The last day of the licence; MaxValue for a licence that does not expire.</summary>
        public DateTime Expiry = DateTime.MaxValue;

        /// <summary>The last day of maintenance (updates); MaxValue when updates are not limited.</summary>
        public DateTime MaintenanceExpiry = DateTime.MaxValue;

        /// <summary>
        /// True when a licence is activated here, whether or not it has expired.
        /// </summary>
        public bool HasLicence
        {
            get { return State == _States.FreeTrial || State == _States.Commercial; }
        }

        /// <summary>
        /// True when a licence is activated here and has not expired.
        /// </summary>
        public bool HasActiveLicense
        {
            get { return HasLicence && !HasExpired(); }
        }

        /// <summary>
        /// True when a free trial may be offered: no licence is in force and none was purchased
        /// here (a free trial that has ended may be followed by another). The licence server
        /// decides whether it starts one.
        /// </summary>
        public bool IsFreeTrialAvailable
        {
            get { return !HasActiveLicense && (State == _States.None || State == _States.FreeTrial); }
        }

        /// <summary>
        /// True while no licence, free trial or purchased, has been activated here.
        /// </summary>
        public bool IsFirstFreeTrial
        {
            get { return State == _States.None; }
        }

        public bool IsTimeLimited
        {
            get { return Expiry != DateTime.MaxValue; }
        }

        /// <summary>
        /// True once the last day of a time-limited licence has passed.
        /// </summary>
        public bool HasExpired()
        {
            return IsTimeLimited && DateTime.Today > Expiry.Date;
        }

        /// <summary>
        /// Days from today to the last day of the licence: 0 on the last day, negative once it has
        /// expired; int.MaxValue for a licence that does not expire.
        /// </summary>
        public int DaysToExpiry
        {
            get { return DaysTo(Expiry); }
        }

        public int DaysToMaintenanceExpiry
        {
            get { return DaysTo(MaintenanceExpiry); }
        }

        /// <summary>
        /// True when the running version was released while maintenance was in force, so the
        /// licence covers it. The installed assembly's date is the release date.
        /// </summary>
        public bool IsIncludedInMaintenance
        {
            get
            {
                return MaintenanceExpiry == DateTime.MaxValue ||
                       File.GetLastWriteTime(typeof(Licence).Assembly.Location).Date <= MaintenanceExpiry.Date;
            }
        }

        /// <summary>
        /// True when the licence is in force and gives every feature required.
        /// </summary>
        public bool Supports(Features required)
        {
            return HasActiveLicense && (LicencedFeatures & required) == required;
        }

        /// <summary>
        /// "today", "tomorrow" or "in N days".
        /// </summary>
        public string DescribeDaysToExpiry()
        {
            return DescribeDays(DaysToExpiry);
        }

        public string DescribeDaysToMaintenanceExpiry()
        {
            return DescribeDays(DaysToMaintenanceExpiry);
        }

        static int DaysTo(DateTime day)
        {
            return day == DateTime.MaxValue ? int.MaxValue : (day.Date - DateTime.Today).Days;
        }

        static string DescribeDays(int days)
        {
            return days == 0 ? "today" : days == 1 ? "tomorrow" : string.Format("in {0} days", days);
        }

        /// <summary>
        /// The licence for the log; the product key is left out.
        /// </summary>
        public override string ToString()
        {
            return HasLicence
                       ? string.Format("{0} licence {1}, site {2}{3}, activated {4:d-MMM-yyyy}{5}{6}", State == _States.FreeTrial ? "Free trial" : "Purchased", LicencedFeatures, SiteId,
                                       IsNetworkLicence ? ", floating" : "", Activated,
                                       IsTimeLimited ? string.Format(", expires {0:d-MMM-yyyy}", Expiry) : "",
                                       MaintenanceExpiry != DateTime.MaxValue ? string.Format(", maintenance to {0:d-MMM-yyyy}", MaintenanceExpiry) : "")
                       : State.ToString();
        }
    }
}
