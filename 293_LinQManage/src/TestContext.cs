/*
 * Exposes every record kind as a typed table on one DbLinq DataContext, so callers write LINQ
 * queries against properties instead of naming tables. Each property getter only asks the base
 * context for the table of its entity type, and no table is kept in a field. The constructors here
 * forward their connection and mapping arguments to the base class, and this partial class gets
 * more constructors, which also take an SQL vendor, in its companion file. Callers build one
 * instance and then query or change rows through its properties.
 */
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using System.Data.Linq.Mapping;
using System.Data;
using DbLinq.Sqlite;

namespace LinQManage
{
    public partial class TestContext : DataContext
    {
        /// <summary>
        /// Passes the connection string alone to the base class; no mapping source or SQL vendor is
        /// chosen here, so both are left to the base context.
        /// </summary>
        public TestContext(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// Like the string form, but with an explicit mapping source, which decides how entity
        /// types and their members are matched to tables and columns instead of leaving that to the
        /// base default.
        /// </summary>
        public TestContext(string connection, MappingSource mappingSource) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Uses a connection object the caller has already built, together with a mapping source;
        /// unlike the overloads in the companion file, this one passes no SQL vendor.
        /// </summary>
        public TestContext(IDbConnection connection, MappingSource mappingSource) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Each read calls GetTable for the entity type. A query composed on the result is a LINQ
        /// query that only runs against the database when it is enumerated.
        /// </summary>
        public Table<GXTEQAchievements> GXTEQAchievements
        {
            get
            {
                return this.GetTable<GXTEQAchievements>();
            }
        }

        /// <summary>
        /// Every getter stands alone, so a property can be removed or moved without touching the
        /// others; only code that reads that property has to change.
        /// </summary>
        public Table<GXTEQAchievementsGoods> GXTEQAchievementsGoods
        {
            get
            {
                return this.GetTable<GXTEQAchievementsGoods>();
            }
        }

        /// <summary>
        /// The Welritec and GXTEQ entity kinds are mixed in one context. Each property name matches
        /// its entity type, so adding a record kind needs only one more property of this shape.
        /// </summary>
        public Table<WelritecEqBidderBasicInfo> WelritecEqBidderBasicInfo
        {
            get
            {
                return this.GetTable<WelritecEqBidderBasicInfo>();
            }
        }

        public Table<WelritecEqBusinessLicense> WelritecEqBusinessLicense
        {
            get
            {
                return this.GetTable<WelritecEqBusinessLicense>();
            }
        }

        /// <summary>
        /// Tables from repeated reads belong to this one context instance, so rows added or edited
        /// through any of them wait for that context's SubmitChanges.
        /// </summary>
        public Table<GXTEQConstruction> GXTEQConstruction
        {
            get
            {
                return this.GetTable<GXTEQConstruction>();
            }
        }

        public Table<GXTEQCprZ> GXTEQCprZ
        {
            get
            {
                return this.GetTable<GXTEQCprZ>();
            }
        }

        public Table<GXTEQDebugging> GXTEQDebugging
        {
            get
            {
                return this.GetTable<GXTEQDebugging>();
            }
        }

        public Table<WelritecEqEngineeringConsult> WelritecEqEngineeringConsult
        {
            get
            {
                return this.GetTable<WelritecEqEngineeringConsult>();
            }
        }

        public Table<GXTEQFinancialMain> GXTEQFinancialMain
        {
            get
            {
                return this.GetTable<GXTEQFinancialMain>();
            }
        }

        public Table<GXTEQGJGCJX> GXTEQGJGCJX
        {
            get
            {
                return this.GetTable<GXTEQGJGCJX>();
            }
        }

        public Table<GXTEQGJJX> GXTEQGJJX
        {
            get
            {
                return this.GetTable<GXTEQGJJX>();
            }
        }

        public Table<GXTEQGJKJYF> GXTEQGJKJYF
        {
            get
            {
                return this.GetTable<GXTEQGJKJYF>();
            }
        }

        public Table<GXTEQGJZLJX> GXTEQGJZLJX
        {
            get
            {
                return this.GetTable<GXTEQGJZLJX>();
            }
        }

        public Table<GXTEQHBtX> GXTEQHBtX
        {
            get
            {
                return this.GetTable<GXTEQHBtX>();
            }
        }

        public Table<WelritecEqInformationService> WelritecEqInformationService
        {
            get
            {
                return this.GetTable<WelritecEqInformationService>();
            }
        }

        public Table<GXTEQJLZZ> GXTEQJLZZ
        {
            get
            {
                return this.GetTable<GXTEQJLZZ>();
            }
        }

        public Table<GXTEQJYbG> GXTEQJYbG
        {
            get
            {
                return this.GetTable<GXTEQJYbG>();
            }
        }

        public Table<GXTEQOther> GXTEQOther
        {
            get
            {
                return this.GetTable<GXTEQOther>();
            }
        }

        public Table<GXTEQProcurement> GXTEQProcurement
        {
            get
            {
                return this.GetTable<GXTEQProcurement>();
            }
        }

        public Table<WelritecEqProjectLeader> WelritecEqProjectLeader
        {
            get
            {
                return this.GetTable<WelritecEqProjectLeader>();
            }
        }

        public Table<GXTEQQGGYSCxK> GXTEQQGGYSCxK
        {
            get
            {
                return this.GetTable<GXTEQQGGYSCxK>();
            }
        }

        public Table<GXTEQSCxK> GXTEQSCxK
        {
            get
            {
                return this.GetTable<GXTEQSCxK>();
            }
        }

        public Table<GXTEQSGZZ> GXTEQSGZZ
        {
            get
            {
                return this.GetTable<GXTEQSGZZ>();
            }
        }

        public Table<GXTEQSjGCJX> GXTEQSjGCJX
        {
            get
            {
                return this.GetTable<GXTEQSjGCJX>();
            }
        }

        public Table<GXTEQSjJX> GXTEQSjJX
        {
            get
            {
                return this.GetTable<GXTEQSjJX>();
            }
        }

        public Table<GXTEQSjKJYF> GXTEQSjKJYF
        {
            get
            {
                return this.GetTable<GXTEQSjKJYF>();
            }
        }

        public Table<GXTEQSjZLJX> GXTEQSjZLJX
        {
            get
            {
                return this.GetTable<GXTEQSjZLJX>();
            }
        }

        public Table<GXTEQSjZZ> GXTEQSjZZ
        {
            get
            {
                return this.GetTable<GXTEQSjZZ>();
            }
        }

        public Table<GXTEQSupervision> GXTEQSupervision
        {
            get
            {
                return this.GetTable<GXTEQSupervision>();
            }
        }

        public Table<WelritecEqSurveyDesign> WelritecEqSurveyDesign
        {
            get
            {
                return this.GetTable<WelritecEqSurveyDesign>();
            }
        }

        public Table<GXTEQXJS> GXTEQXJS
        {
            get
            {
                return this.GetTable<GXTEQXJS>();
            }
        }

        public Table<GXTEQZLtX> GXTEQZLtX
        {
            get
            {
                return this.GetTable<GXTEQZLtX>();
            }
        }
        public Table<GXTEQZXDj> GXTEQZXDj
        {
            get
            {
                return this.GetTable<GXTEQZXDj>();
            }
        }
        public Table<GXTEQZYJK> GXTEQZYJK
        {
            get
            {
                return this.GetTable<GXTEQZYJK>();
            }
        }
        /// <summary>
        /// The configuration tables sit in the same context as the record tables, so configuration
        /// rows and record rows can be queried together or joined in one LINQ expression over one
        /// connection.
        /// </summary>
        public Table<TConfigEditForm> TConfigEditForm
        {
            get
            {
                return this.GetTable<TConfigEditForm>();
            }
        }
        public Table<TConfigSelectForm> TConfigSelectForm
        {
            get
            {
                return this.GetTable<TConfigSelectForm>();
            }
        }
        public Table<TConFigTable> TConFigTable
        {
            get
            {
                return this.GetTable<TConFigTable>();
            }
        }
        public Table<TDiCEQcOde> TDiCEQcOde
        {
            get
            {
                return this.GetTable<TDiCEQcOde>();
            }
        }
        public Table<TEQAttachment> TEQAttachment
        {
            get
            {
                return this.GetTable<TEQAttachment>();
            }
        }
        public Table<TEqQualificationType> TEqQualificationType
        {
            get
            {
                return this.GetTable<TEqQualificationType>();
            }
        }
        public Table<TOtherInfoTemplate> TOtherInfoTemplate
        {
            get
            {
                // The generic argument must be a type the context's mapping accepts as a table;
                // the property name has no effect on which database table is read.
                return this.GetTable<TOtherInfoTemplate>();
            }
        }
    }
}
