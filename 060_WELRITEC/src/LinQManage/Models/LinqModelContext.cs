/*
 * Gives typed query access to the tables of one database through a DbLinq data context. The
 * constructors choose the connection, the SQL dialect and the mapping source and pass them to the
 * base context; the overload that takes only a connection fixes the dialect to SQLite. Each table
 * property asks the base context for the table of its entity type. When attribute mapping is in
 * use, that type's attributes, such as the TableAttribute on GXTEQZYJK, supply the table and
 * column names. A query written against these tables runs when it is enumerated, not when the
 * property is read.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace LinQManage.Models
{
	/// <summary>
	/// This is the data context for the qualification database. Each table property returns the
	/// table that its entity class's TableAttribute names. For example, GXTEQZYJK maps to
	/// main.welritec_eq_zyjk.
	/// </summary>
	public class LinqModelContext : DbLinq.Data.Linq.DataContext
	{
		/// <summary>
		/// The SQLite default matches table names such as main.welritec_eq_zyjk, where main is
		/// SQLite's name for the primary database; a connection to another engine would still
		/// receive SQLite-dialect SQL through this overload.
		/// </summary>
		public LinqModelContext(IDbConnection connection) : 
				base(connection, new DbLinq.Sqlite.SqliteVendor())
		{
		}
		
		/// <summary>
		/// Use this overload to target another engine; the vendor decides how queries become SQL
		/// text.
		/// </summary>
		public LinqModelContext(IDbConnection connection, DbLinq.Vendor.IVendor sqlDialect) : 
				base(connection, sqlDialect)
		{
		}
		
		/// <summary>
		/// A supplied mapping source can replace the attributes on the entity classes, and table
		/// and column names then come from it.
		/// </summary>
		public LinqModelContext(IDbConnection connection, MappingSource mappingSource, DbLinq.Vendor.IVendor sqlDialect) : 
				base(connection, mappingSource, sqlDialect)
		{
		}
		
		/// <summary>
		/// Only a connection string is given here, so the base context chooses the connection type
		/// and dialect; this class sets no SQLite default on this path.
		/// </summary>
		public LinqModelContext(string connectionString) : 
				base(connectionString)
		{
		}
		
		public LinqModelContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public LinqModelContext(IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Every table property only calls GetTable for its entity type; the base context decides
		/// whether the returned object is reused across calls.
		/// </summary>
		public DbLinq.Data.Linq.Table<GXTEQAchievements> GXTEQAchievements
		{
			get
			{
				return this.GetTable<GXTEQAchievements>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQAchievementsGoods> GXTEQAchievementsGoods
		{
			get
			{
				return this.GetTable<GXTEQAchievementsGoods>();
			}
		}

		public DbLinq.Data.Linq.Table<WelritecEqBidderBasicInfo> WelritecEqBidderBasicInfo
		{
			get
			{
				return this.GetTable<WelritecEqBidderBasicInfo>();
			}
		}

		public DbLinq.Data.Linq.Table<WelritecEqBusinessLicense> WelritecEqBusinessLicense
		{
			get
			{
				return this.GetTable<WelritecEqBusinessLicense>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQConstruction> GXTEQConstruction
		{
			get
			{
				return this.GetTable<GXTEQConstruction>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQCprZ> GXTEQCprZ
		{
			get
			{
				return this.GetTable<GXTEQCprZ>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQDebugging> GXTEQDebugging
		{
			get
			{
				return this.GetTable<GXTEQDebugging>();
			}
		}

		public DbLinq.Data.Linq.Table<WelritecEqEngineeringConsult> WelritecEqEngineeringConsult
		{
			get
			{
				return this.GetTable<WelritecEqEngineeringConsult>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQFinancialMain> GXTEQFinancialMain
		{
			get
			{
				return this.GetTable<GXTEQFinancialMain>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQGJGCJX> GXTEQGJGCJX
		{
			get
			{
				return this.GetTable<GXTEQGJGCJX>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQGJJX> GXTEQGJJX
		{
			get
			{
				return this.GetTable<GXTEQGJJX>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQGJKJYF> GXTEQGJKJYF
		{
			get
			{
				return this.GetTable<GXTEQGJKJYF>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQGJZLJX> GXTEQGJZLJX
		{
			get
			{
				return this.GetTable<GXTEQGJZLJX>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQHBtX> GXTEQHBtX
		{
			get
			{
				return this.GetTable<GXTEQHBtX>();
			}
		}

		public DbLinq.Data.Linq.Table<WelritecEqInformationService> WelritecEqInformationService
		{
			get
			{
				return this.GetTable<WelritecEqInformationService>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQJLZZ> GXTEQJLZZ
		{
			get
			{
				return this.GetTable<GXTEQJLZZ>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQJYbG> GXTEQJYbG
		{
			get
			{
				return this.GetTable<GXTEQJYbG>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQOther> GXTEQOther
		{
			get
			{
				return this.GetTable<GXTEQOther>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQProcurement> GXTEQProcurement
		{
			get
			{
				return this.GetTable<GXTEQProcurement>();
			}
		}

		public DbLinq.Data.Linq.Table<WelritecEqProjectLeader> WelritecEqProjectLeader
		{
			get
			{
				return this.GetTable<WelritecEqProjectLeader>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQQGGYSCxK> GXTEQQGGYSCxK
		{
			get
			{
				return this.GetTable<GXTEQQGGYSCxK>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSCxK> GXTEQSCxK
		{
			get
			{
				return this.GetTable<GXTEQSCxK>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSGZZ> GXTEQSGZZ
		{
			get
			{
				return this.GetTable<GXTEQSGZZ>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSjGCJX> GXTEQSjGCJX
		{
			get
			{
				return this.GetTable<GXTEQSjGCJX>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSjJX> GXTEQSjJX
		{
			get
			{
				return this.GetTable<GXTEQSjJX>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSjKJYF> GXTEQSjKJYF
		{
			get
			{
				return this.GetTable<GXTEQSjKJYF>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSjZLJX> GXTEQSjZLJX
		{
			get
			{
				return this.GetTable<GXTEQSjZLJX>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSjZZ> GXTEQSjZZ
		{
			get
			{
				return this.GetTable<GXTEQSjZZ>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQSupervision> GXTEQSupervision
		{
			get
			{
				return this.GetTable<GXTEQSupervision>();
			}
		}

		public DbLinq.Data.Linq.Table<WelritecEqSurveyDesign> WelritecEqSurveyDesign
		{
			get
			{
				return this.GetTable<WelritecEqSurveyDesign>();
			}
		}

		public DbLinq.Data.Linq.Table<WelritecEqWorkExperienceList> WelritecEqWorkExperienceList
		{
			get
			{
				return this.GetTable<WelritecEqWorkExperienceList>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQXJS> GXTEQXJS
		{
			get
			{
				return this.GetTable<GXTEQXJS>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQZLtX> GXTEQZLtX
		{
			get
			{
				return this.GetTable<GXTEQZLtX>();
			}
		}

		public DbLinq.Data.Linq.Table<GXTEQZXDj> GXTEQZXDj
		{
			get
			{
				return this.GetTable<GXTEQZXDj>();
			}
		}

		/// <summary>
		/// Queries on this table yield GXTEQZYJK objects, whose setters raise PropertyChanging
		/// before each edit, so a context listening to that event can keep the original values for
		/// change tracking.
		/// </summary>
		public DbLinq.Data.Linq.Table<GXTEQZYJK> GXTEQZYJK
		{
			get
			{
				return this.GetTable<GXTEQZYJK>();
			}
		}

		/// <summary>
		/// The TConfig tables sit in the same context as the entity tables, so configuration
		/// queries and data queries share one connection and one dialect.
		/// </summary>
		public DbLinq.Data.Linq.Table<TConfigCmbItems> TConfigCmbItems
		{
			get
			{
				return this.GetTable<TConfigCmbItems>();
			}
		}

		public DbLinq.Data.Linq.Table<TConfigEditForm> TConfigEditForm
		{
			get
			{
				return this.GetTable<TConfigEditForm>();
			}
		}

		public DbLinq.Data.Linq.Table<TConfigSelectForm> TConfigSelectForm
		{
			get
			{
				return this.GetTable<TConfigSelectForm>();
			}
		}

		public DbLinq.Data.Linq.Table<TConFigTable> TConFigTable
		{
			get
			{
				return this.GetTable<TConFigTable>();
			}
		}

		public DbLinq.Data.Linq.Table<TDiCEQcOde> TDiCEQcOde
		{
			get
			{
				return this.GetTable<TDiCEQcOde>();
			}
		}

		public DbLinq.Data.Linq.Table<TEQAttachment> TEQAttachment
		{
			get
			{
				return this.GetTable<TEQAttachment>();
			}
		}

		public DbLinq.Data.Linq.Table<TEqProjectLeaderList> TEqProjectLeaderList
		{
			get
			{
				return this.GetTable<TEqProjectLeaderList>();
			}
		}

		public DbLinq.Data.Linq.Table<TEqQualificationType> TEqQualificationType
		{
			get
			{
				return this.GetTable<TEqQualificationType>();
			}
		}

		public DbLinq.Data.Linq.Table<TOtherInfo> TOtherInfo
		{
			get
			{
				return this.GetTable<TOtherInfo>();
			}
		}

		/// <summary>
		/// Like the other table properties, this one sends nothing to the database by itself; a
		/// query built on it runs only when it is enumerated.
		/// </summary>
		public DbLinq.Data.Linq.Table<TOtherInfoTemplate> TOtherInfoTemplate
		{
			get
			{
				return this.GetTable<TOtherInfoTemplate>();
			}
		}
	}
}
