/*
 * Holds the outcome of an update run: when the bases were issued, how many records they hold, and
 * the result code of the last operation. The struct is COM-visible, and UpdateController saves one
 * of these after each run.
 */
using System;
using System.Runtime.InteropServices;

namespace Updater.BusinessRules.Interfaces
{
  [ComVisible(true)]
  public struct BasesStats
  {
    private DateTime? _issueDate;
    private int? _numberOfRecords;
    private ResultCode _lastOperationResult;

    /// <summary>
    /// Chaining to this() clears every field first, so a struct built with only a result code has a
    /// null issue date and a null record count.
    /// </summary>
    public BasesStats(ResultCode lastOperationResult):
      this()
    {
      LastOperationResult = lastOperationResult;
    }

    /// <summary>
    /// Null for the date or count means unknown; UpdateController passes null for both after a
    /// failed rollback.
    /// </summary>
    public BasesStats(DateTime? issueDate, int? numberOfRecords, ResultCode lastOperationResult):
      this()
    {
      IssueDate = issueDate;
      NumberOfRecords = numberOfRecords;
      LastOperationResult = lastOperationResult;
    }

    public DateTime? IssueDate
    {
      get
      {
        return _issueDate;
      }
      set
      {
        _issueDate = value;
      }
    }

    public int? NumberOfRecords
    {
      get
      {
        return _numberOfRecords;
      }
      set
      {
        _numberOfRecords = value;
      }
    }

    public ResultCode LastOperationResult
    {
      get
      {
        return _lastOperationResult;
      }
      set
      {
        _lastOperationResult = value;
      }
    }
  }
}
