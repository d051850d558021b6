/*
 * Holds one row of the MultiQuesAnswerByParticipent table as seven typed fields and copies them to
 * and from an ADO.NET DataRow. The DataRow constructor reads columns into the fields, and
 * FillDataRow writes every field back, the ID included.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BririDor.CMS;

namespace BririDor.CMS
{
///<summary>
/// This is the persistant class file for the MultiQuesAnswerByParticipent table.
///</summary>
public class MultiQuesAnswerByParticipent : DataClassProvider
{
	#region Private Member Variables
	private int _ID;    
	private int _QuestionId;    
	private int _AnswerId;    
	private string _ParticipentId;    
	private string _SessionId;    
	private DateTime _AnswerDate;    
	private bool _IsSent;    
	#endregion
	#region Public Properties
	public int ID
	{
		get { return _ID; }
		set { _ID = value; } 
	}

	public int QuestionId
	{
		get { return _QuestionId; }
		set { _QuestionId = value; } 
	}

	public int AnswerId
	{
		get { return _AnswerId; }
		set { _AnswerId = value; } 
	}

	public string ParticipentId
	{
		get { return _ParticipentId; }
		set { _ParticipentId = value; } 
	}

	public string SessionId
	{
		get { return _SessionId; }
		set { _SessionId = value; } 
	}

	public DateTime AnswerDate
	{
		get { return _AnswerDate; }
		set { _AnswerDate = value; } 
	}

	public bool IsSent
	{
		get { return _IsSent; }
		set { _IsSent = value; } 
	}


	#endregion
	#region Constructors

	public MultiQuesAnswerByParticipent()
	{
	}

	/// <summary>
	/// Every column read in SetFromDataRow must exist in the row's table, or the DataRow indexer
	/// throws.
	/// </summary>
	public MultiQuesAnswerByParticipent (DataRow dr)
	{
		SetFromDataRow(dr);
	}

	#endregion

	#region Public Functions

	/// <summary>
	/// Each column is cast directly to its field type, so a column of another type, for example a
	/// bigint ID, throws InvalidCastException rather than converting; DBNull falls back to the
	/// per-field defaults below.
	/// </summary>
	protected override void SetFromDataRow(DataRow dr)
	{
		if(dr["ID"] != DBNull.Value)
			_ID = (int)dr["ID"];
		else
			_ID = default(int);

		if(dr["QuestionId"] != DBNull.Value)
			_QuestionId = (int)dr["QuestionId"];
		else
			_QuestionId = default(int);

		if(dr["AnswerId"] != DBNull.Value)
			_AnswerId = (int)dr["AnswerId"];
		else
			_AnswerId = default(int);

		if(dr["ParticipentId"] != DBNull.Value)
			_ParticipentId = (string)dr["ParticipentId"];
		else
			_ParticipentId = "";

		// A null SessionId becomes the text "0", unlike ParticipentId, which becomes empty.
		if(dr["SessionId"] != DBNull.Value)
			_SessionId = (string)dr["SessionId"];
		else
			_SessionId = "0";

		// A null AnswerDate takes the local clock time at load, so two loads of the same row can
		// give different dates.
		if(dr["AnswerDate"] != DBNull.Value)
			_AnswerDate = (DateTime)dr["AnswerDate"];
		else
			_AnswerDate = System.DateTime.Now;

		if(dr["IsSent"] != DBNull.Value)
			_IsSent = (bool)dr["IsSent"];
		else
			_IsSent = false;

	}

	/// <summary>
	/// Writes all seven fields, ID included; an object built with the empty constructor and left
	/// unset writes ID 0, IsSent false and AnswerDate DateTime.MinValue.
	/// </summary>
	protected override void FillDataRow(DataRow dr)
	{
		dr["ID"] = _ID;
		dr["QuestionId"] = _QuestionId;
		dr["AnswerId"] = _AnswerId;
		dr["ParticipentId"] = _ParticipentId;
		dr["SessionId"] = _SessionId;
		dr["AnswerDate"] = _AnswerDate;
		dr["IsSent"] = _IsSent;
	}

	#endregion
	}
}
