/*
 * Rejects the public Add, Update and Delete calls by throwing NotSupportedException, and offers
 * internal ControllerAdd and ControllerDelete instead. Each controller method runs AddInternal or
 * DeleteInternal inside a transaction named by its savepoint constant. It commits when that step
 * succeeds and rolls back when the step fails or throws. The outcome is returned as an accumulated
 * Result rather than thrown.
 */
namespace Welririx.Core.License.Audit
{
	using System;
	using System.Runtime.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Security.Permissions;
	using Welririx.Core;
	using Welririx.Core.Attributes;
	using Welririx.Core.Data;
	using Welririx.Core.Business;
	using Infor.Security.Cryptography;

	/// <summary>
	/// This file contains the machine generated code definition for the 'License' class.
	/// </summary>
	
	[Serializable()]
	public class License : LicenseBase, ILicense
	{
		/// <summary>
		/// Each operation passes the same name to begin, commit and rollback.
		/// </summary>
		private const string AddSavePoint = "A_1042_4084";
		private const string UpdateSavePoint = "U_1042_4084";
		private const string DeleteSavePoint = "D_1042_4084";
		
		public License()
		{
		}
		
		public License(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}
		
		
		
		public override Result Add()
		{
			// The class cannot be added to the database.
			throw new NotSupportedException("Licenses must be added from an Audit User.");
		}
		
		public override Result Update()
		{
			throw new NotSupportedException("Licenses must be updated from an Audit User.");
		}
		
		public override Result Delete()
		{
			throw new NotSupportedException("Audit User Detail Licenses cannot be deleted. Only the audit user can delete licenses.");
		}
		
		internal Result ControllerDelete()
		{
			Result result = Result.Success;
			// If the transaction cannot begin, that failure is returned and DeleteInternal never
			// runs.
			result = BeginTransaction(DeleteSavePoint);
			if(result.IsSuccess)
			{
				try
				{
					result = DeleteInternal();
					if(result.IsSuccess)
					{
						result = CommitTransaction(DeleteSavePoint);
					}
					else
					{
						// The failed delete result is kept, and the rollback's result is appended
						// to it.
						result = result.Add(RollBackTransaction(DeleteSavePoint));
					}
				}
				catch(Exception e)
				{
					// After an exception, the rollback outcome and an ExceptionDeleting error
					// carrying the exception are appended to the current result.
					result = result.Add(RollBackTransaction(DeleteSavePoint));
					result = result.Add(new Result(ResultCode.ExceptionDeleting, ResultSeverity.Error, e));
				}
			}
		
			return result;
		}
		
		internal Result ControllerAdd()
		{
			Result result = Result.Success;
			result = BeginTransaction(AddSavePoint);
			if(result.IsSuccess)
			{
				try
				{
					result = AddInternal();
					if(result.IsSuccess)
					{
						result = CommitTransaction(AddSavePoint);
					}
					else
					{
						result = result.Add(RollBackTransaction(AddSavePoint));
					}
				}
				catch(Exception e)
				{
					result = result.Add(RollBackTransaction(AddSavePoint));
					result = result.Add(new Result(ResultCode.ExceptionAdding, ResultSeverity.Error, e));
				}
			}
		
			return result;
		}
	}
}
