using System;
using System.Diagnostics;
using System.Collections;
using System.Text;

namespace CYRITRA.Common
{
	/// <remarks>
	/// This class provides the basic structure for a custom "App" specific exception.
	/// </remarks>
	public class CustomException : Exception
	{
		protected Stack _exceptionsStack;
		/// <remarks>
		/// This is simply the read only public version of the Exceptions Stack.
		/// </remarks>
		public Stack ExceptionsStack{
			get{
				// Returns a shallow copy so callers cannot push or pop the stored chain, though
				// the contained exceptions are shared.
				return((Stack)(_exceptionsStack.Clone()));
			}
		}
		protected string _callingFunctionName = "[Empty]";
		/// <remarks>
		/// Since we allow the copying of the stack, we need to retahe the individial detail
		/// within the stack - this retrieves the "Calling Function Name" parameter.
		/// </remarks>
		public string CallingFunctionName{
			get{
				return(_callingFunctionName);
			}
			
		}
		
		protected string _applicationMessage = "[Empty]";
		/// <remarks>
		/// Since we allow the copying of the stack, we need to retahe the individial detail
		/// within the stack - this retrieves the "Application Message" parameter.
		/// </remarks>
		public string ApplicationMessage{
			get{
				return(_applicationMessage);
			}			
		}
		
		protected string _systemExceptionMessage = "[Empty]";
		/// <remarks>
		/// Since we allow the copying of the stack, we need to retrieve the individial detail
		/// within the stack - this retrieves the "System Exception Message" parameter.
		/// </remarks>
		public string SystemExceptionMessage{
			get{
				return(_systemExceptionMessage);
			}			
		}
		
		
		 /// <remarks>
		 /// This middle tier custom exception uses a stack of type CustomException.  This is the
		 /// clean way to get the state within the stack as a string to display/log/iterate.
		 /// </remarks>
		public string FormattedMessage{
			get{
				StringBuilder _sb = new StringBuilder();

				// Enumerates the stack top first, so the report lists the newest error before the
				// ones it wraps; a stack adopted from an inner exception yields one block per
				// chained error.
				foreach (CustomException ex in _exceptionsStack)
				{
					_sb.AppendFormat
						("\nCalling function name: {0}.\n Application Message: {1}.\nSystem Exception Message: {2}\n...",
						ex._callingFunctionName,
						ex._applicationMessage,
						ex._systemExceptionMessage); 
				}
				return(_sb.ToString());
			}
				
		}
		
		
		/// <summary>
		/// The base message is fixed, so details are read through FormattedMessage or the event log
		/// instead of Message.
		/// </summary>
		public CustomException(): base("CYRITRACustomException -- See Event Log For Details"){
			_exceptionsStack = new Stack();
		}
		public CustomException(string functionName, string message): this(){
			AssignParameters(functionName, message);
			SerializeException();
		}
		public CustomException(string functionName, string message, CustomException exception): this(){
			// Adopts a clone of the inner chain, so pushing this instance below leaves the inner
			// exception's own stack unchanged; the newest error ends on top.
			_exceptionsStack = exception.ExceptionsStack;
			AssignParameters(functionName, message);
			SerializeException();
		}
		public CustomException(string functionName, string message, Exception exception): this(){
			AssignParameters(functionName, message);
			_systemExceptionMessage = exception.Message;
			SerializeException();
		}
		public CustomException(string functionName, string message, CustomException mirilixException, Exception systemException): this(){
			_exceptionsStack = mirilixException.ExceptionsStack;
			// Only the message text of the system exception is kept; its type and stack trace are
			// not recorded.
			_systemExceptionMessage = systemException.Message;
			AssignParameters(functionName, message);
			SerializeException();
		}
		
		public virtual void SerializeException()
		{
			// Where the "CYRITRA_Application" source cannot be used on this machine, the entry is
			// not written, so the constructor still yields the exception being reported.
			try
			{
				EventLog eventLog = 
					new EventLog {
									Log ="Application", 
									Source = "CYRITRA_Application"
								 };
				eventLog.WriteEntry(FormattedMessage, EventLogEntryType.Error);
				eventLog.Close();
			}
			catch (Exception)
			{
			}
		}
		
		protected virtual void AssignParameters(string functionName, string message){
			_callingFunctionName = functionName;
			_applicationMessage = message;
			// Every constructor except the parameterless one pushes the instance itself, so the
			// stack is never empty once a message is assigned.
			_exceptionsStack.Push(this);
		}

	}//End of Class Definition
}//End of Namespace
