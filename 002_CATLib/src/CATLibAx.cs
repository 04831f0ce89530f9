/*
 * Declares a COM dispatch event interface whose members are called through IDispatch by DispId, so
 * those numbers, not names or order, must match the event source.
 */
namespace CATLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    [Guid("46B57493-6574-49DC-B42C-1CA180E0917A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DCATEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DataEvent(int Status);
        
        /// <summary>
        /// pData and pString are passed by reference, so a handler can change them for the caller.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DirectIOEvent(int EventNumber, ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);
        
        /// <summary>
        /// pErrorResponse is passed by reference so a handler can write a value back to the caller.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse);
    }
}
