using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Data.Paging;
using Infor.Security.Cryptography;
using Welririx.Core.License;

namespace Welririx.Core.License.Audit
{
	/// <summary>
	/// Represents a single object of type Detail within the database and provides 
	/// methods for its manipulation. 
	/// </summary>
	[Serializable()]
	public class Detail : DetailBase, IDetail
	{
		#region Save Point Constants
		/// <summary>
		/// Each operation uses its own savepoint name, and the same name must be passed to begin,
		/// commit and roll back for that operation.
		/// </summary>
		private const string AddSavePoint = "A_1042_4083";
		private const string UpdateSavePoint = "U_1042_4083";
		private const string DeleteSavePoint = "D_1042_4083";
		#endregion
		/// <summary>   
		/// Constructs a new component. 
		/// </summary> 
		public Detail()
		{
		}	

		/// <summary>   
		/// Constructor for (de)serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public Detail(SerializationInfo info, StreamingContext context) : base(info, context) {}
		
		#region CRUD

		/// <summary>
		/// Public hook to the business logic.
		/// </summary>
		/// <returns>Result code that indicates success or failure.</returns>
		public override Result Add()
		{
			// Details may only be written through their audited user, so the public hooks refuse
			// and the internal Controller methods do the work.
			throw new NotSupportedException("Details must be added from an Audit User.");
		}


		/// <summary>
		/// Public hook to the business logic.
		/// </summary>
		/// <returns>Result code that indicates success or failure.</returns>
		public override Result Update()
		{
			throw new NotSupportedException("Details must be updated from an Audit User.");
		}


		/// <summary>
		/// Public hook to the business logic.
		/// </summary>
		/// <returns>Result code that indicates success or failure.</returns>
		public override Result Delete()
		{
			// Audit history is never removed through a detail; only ControllerDelete can delete
			// one.
			throw new NotSupportedException("Audit User Details cannot be removed.");
		}

		/// <summary>   
		/// Implements the validation and database insertion logic. The tasks performed by this method include: 
		/// loading records by key, validation, reporting of results, and database manipulation. 
		/// </summary> 
		internal Result ControllerAdd()
		{   
			Result oResult = Result.Success;

			// If the transaction cannot begin, nothing is written and that failure is returned as
			// is.
			oResult = BeginTransaction(AddSavePoint);
			if (oResult.IsSuccess)
			{
				try
				{
					// AddInternal runs between BeginTransaction and CommitTransaction so a failed
					// insert is rolled back to the savepoint and leaves no partial row.
					oResult = this.AddInternal();
					if (oResult.IsSuccess)
					{
						oResult = CommitTransaction(AddSavePoint);
					}
					else
					{
						// A failed insert keeps its own result and adds the rollback's result, so
						// neither failure hides the other.
						oResult = oResult.Add(RollBackTransaction(AddSavePoint));
					}
				}
				catch (Exception oEx)
				{
					// An exception rolls back first, then the exception is added to the result, so
					// the caller sees both the rollback outcome and the cause.
					oResult = oResult.Add(RollBackTransaction(AddSavePoint));
					oResult = oResult.Add(new Result(ResultCode.ExceptionAdding, oEx));
				}
			}

			return oResult;
		}

		/// <summary>   
		/// Implements the validation and database modification logic. The tasks performed by this method include: 
		/// loading records by key, validation, reporting of results, and database manipulation. 
		/// </summary> 
		internal Result ControllerUpdate()
		{
			Result oResult = Result.Success;

			oResult = BeginTransaction(UpdateSavePoint);
			if (oResult.IsSuccess)
			{
				try
				{
					oResult = this.UpdateInternal();
					if (oResult.IsSuccess)
					{
						oResult = CommitTransaction(UpdateSavePoint);
					}
					else
					{
						oResult = oResult.Add(RollBackTransaction(UpdateSavePoint));
					}
				}
				catch (Exception oEx)
				{
					// Same order as in ControllerAdd: roll back, then record the exception as an
					// update error.
					oResult = oResult.Add(RollBackTransaction(UpdateSavePoint));
					oResult = oResult.Add(new Result(ResultCode.ExceptionUpdating, oEx));
				}
			}
			return oResult;
		}

		/// <summary>   
		/// Implements the validation and database deletion logic. The tasks performed by this method include: 
		/// loading records by key, validation, reporting of results, and database manipulation. 
		/// </summary> 
		internal Result ControllerDelete()
		{
			Result oResult = Result.Success;

			oResult = BeginTransaction(DeleteSavePoint);
			if (oResult.IsSuccess)
			{
				try
				{
					oResult = this.DeleteInternal();
					if (oResult.IsSuccess)
					{
						oResult = CommitTransaction(DeleteSavePoint);
					}
					else
					{
						oResult = oResult.Add(RollBackTransaction(DeleteSavePoint));
					}
				}
				catch (Exception oEx)
				{
					// Same order as in ControllerAdd: roll back, then record the exception as a
					// delete error.
					oResult = oResult.Add(RollBackTransaction(DeleteSavePoint));
					oResult = oResult.Add(new Result(ResultCode.ExceptionDeleting, oEx));
				}
			}
			return oResult;
		}
		#endregion
}
} // end of namespace Welririx.Core.License.Audit
