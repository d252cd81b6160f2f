// Face reader SDK stand-in (see CZKEM.cs): the delegate of its attendance event.
using System.Runtime.InteropServices;

namespace zkemkeeper
{
    public delegate void _IZKEMEvents_OnAttTransactionExEventHandler([In, MarshalAs(UnmanagedType.BStr)] string EnrollNumber, [In] int IsInValid, [In] int AttState, [In] int VerifyMethod, [In] int Year, [In] int Month, [In] int Day, [In] int Hour, [In] int Minute, [In] int Second, [In] int WorkCode);
}
