/*
 * Gives managed code helper routines that read and write fixed offsets inside native structures
 * passed by pointer, and it stores every pointer and handle as a 32-bit word. File streams keep
 * their name at offset 12 and a Windows handle at offset 44. Handle holders use -1 as their empty
 * value and module holders use 0. Each close or unload that goes through a holder clears that
 * field before calling the Windows API, so the holder never keeps pointing at a released resource.
 * Tree containers are walked with iterators whose first word names the owning container and whose
 * second word names the current node, and managed tracer and environment objects are reached
 * through GCHandles stored as integers.
 */
using System;

namespace Enterprise.Pelnelix.Interop.Managed
{
    internal partial class Module1
    {
        /// <summary>
        /// Maps caller disposition codes 1–5 onto the codes for the Windows layer by swapping 1
        /// with 2 and 3 with 4 and keeping 5. Any other value, including 0, maps to 3. Because of
        /// the int cast, a value above int.MaxValue becomes negative and also takes the default, so
        /// 9 and 0x80000001 both yield 3.
        /// </summary>
        internal static uint ConvertCreateDisposition(uint disposition)
        {
            uint windowsDisposition;
            switch ((int)disposition)
            {
                case 1:
                    windowsDisposition = 2u;
                    break;
                case 2:
                    windowsDisposition = 1u;
                    break;
                case 3:
                    windowsDisposition = 4u;
                    break;
                case 4:
                    windowsDisposition = 3u;
                    break;
                case 5:
                    windowsDisposition = 5u;
                    break;
                default:
                    windowsDisposition = 3u;
                    break;
            }
            return windowsDisposition;
        }
        /// <summary>
        /// Takes the handle from the first word and stores -1 before closing. The File then reads
        /// as empty even when CloseHandle fails, and a later Destruct will not close the handle
        /// again. Returns 0 on success, otherwise the last Windows error as converted by bqm.
        /// </summary>
        internal unsafe static int Close(pelnelix.File* file)
        {
            int handle = *(int*)file;
            *(int*)file = -1;
            int result;
            if (CloseHandle((void*)handle) != 0)
            {
                result = 0;
            }
            else
            {
                result = bqm(GetLastError());
            }
            return result;
        }

        /// <summary>
        /// Releases nothing; neither the handle at offset 44 nor the name at offset 12 is touched.
        /// </summary>
        internal unsafe static void Destruct(FileStreamImpl* stream)
        {
        }
        /// <summary>
        /// Returns 0 without doing any I/O.
        /// </summary>
        internal unsafe static int Flush(FileStreamImpl* stream)
        {
            return 0;
        }
        /// <summary>
        /// Reopens a stream. A handle still held at offset 44 (any value other than -1) is closed
        /// first, and a failure there is ignored because the handle is about to be replaced. buf
        /// then copies the new name into the string at offset 12, and bqs opens the handle in place
        /// at offset 44; bqs's status is returned unchanged.
        /// </summary>
        internal unsafe static int Open(FileStreamImpl* stream, ushort* name, uint accessMode, uint createDisposition, uint flags)
        {
            int result;
            // result is 1 exactly when a handle is currently held.
            if (*(int*)((nint)stream + 44) == -1)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                pelnelix.File* file = (pelnelix.File*)((nint)stream + 44);
                int handle = *(int*)file;
                *(int*)file = -1;
                if (CloseHandle((void*)handle) == 0)
                {
                    GetLastError();
                }
            }
            buf((pelnelix.types.dn*)((nint)stream + 12), name);
            return bqs((pelnelix.windows.File*)((nint)stream + 44), name, accessMode, createDisposition, flags);
        }
        /// <summary>
        /// Applies the same rule as the File overload to the handle at offset 44: the field is set
        /// to -1 before CloseHandle, then 0 or the bqm-converted last error is returned.
        /// </summary>
        internal unsafe static int Close(FileStreamImpl* stream)
        {
            int handle = *(int*)((nint)stream + 44);
            *(int*)((nint)stream + 44) = -1;
            int result;
            if (CloseHandle((void*)handle) != 0)
            {
                result = 0;
            }
            else
            {
                result = bqm(GetLastError());
            }
            return result;
        }
        /// <summary>
        /// Passes seek origins 0, 1 and 2 through unchanged and folds any other value to 0, so an
        /// origin of 7 seeks from the same base as 0. bqt then works on the handle at offset 44,
        /// and pos is passed on as given.
        /// </summary>
        internal unsafe static int Seek(FileStreamImpl* stream, uint seekMethod, long distance, ulong* pos)
        {
            uint method;
            switch (seekMethod)
            {
                case 0:
                    method = 0u;
                    break;
                case 1:
                    method = 1u;
                    break;
                case 2:
                    method = 2u;
                    break;
                default:
                    method = 0u;
                    break;
            }
            return bqt((pelnelix.windows.File*)((nint)stream + 44), method, distance, pos);
        }
        /// <summary>
        /// Forwards the new size to bqw together with the handle at offset 44; no other stream
        /// field plays a part.
        /// </summary>
        internal unsafe static int SetSize(FileStreamImpl* stream, ulong size)
        {
            return bqw((pelnelix.windows.File*)((nint)stream + 44), size);
        }
        /// <summary>
        /// Returns a fixed negative status without touching the stream. GetMode, the three time
        /// getters, the three time setters and SetAttributes below return the same value.
        /// </summary>
        internal unsafe static int Sync(FileStreamImpl* stream)
        {
            return -2147483581;
        }
        /// <summary>
        /// Copies the stored name at offset 12 into the caller's string through buf, the reverse of
        /// the copy Open makes, and always reports 0.
        /// </summary>
        internal unsafe static int GetName(FileStreamImpl* stream, pelnelix.types.dn* name)
        {
            buf(name, (pelnelix.types.dn*)((nint)stream + 12));
            return 0;
        }
        internal unsafe static int GetMode(FileStreamImpl* stream, uint* mode)
        {
            return -2147483581;
        }
        internal unsafe static int GetCreationTime(FileStreamImpl* stream, datetime_t* time)
        {
            return -2147483581;
        }
        internal unsafe static int GetLastAccessTime(FileStreamImpl* stream, datetime_t* time)
        {
            return -2147483581;
        }
        internal unsafe static int GetLastWriteTime(FileStreamImpl* stream, datetime_t* time)
        {
            return -2147483581;
        }
        internal unsafe static int SetAttributes(FileStreamImpl* stream, uint attrs)
        {
            return -2147483581;
        }
        internal unsafe static int SetCreationTime(FileStreamImpl* stream, datetime_t* mode)
        {
            return -2147483581;
        }
        internal unsafe static int SetLastAccessTime(FileStreamImpl* stream, datetime_t* mode)
        {
            return -2147483581;
        }
        internal unsafe static int SetLastWriteTime(FileStreamImpl* stream, datetime_t* mode)
        {
            return -2147483581;
        }
        /// <summary>
        /// Returns the pointer unchanged; no field is initialised.
        /// </summary>
        internal unsafe static pelnelix.IFileDescriptor* Construct(pelnelix.IFileDescriptor* descriptor)
        {
            return descriptor;
        }
        /// <summary>
        /// Marks the File as empty by storing -1 in its handle word, the value Destruct and Close
        /// read as "nothing to close".
        /// </summary>
        internal unsafe static pelnelix.File* Construct(pelnelix.File* file)
        {
            *(int*)file = -1;
            return file;
        }
        /// <summary>
        /// Closes the handle only when it is not -1 (4294967295 as unsigned), clearing the word to
        /// -1 first. A CloseHandle failure is read through GetLastError and then dropped, since
        /// this method returns nothing.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.File* file)
        {
            uint handle = (uint)(*(int*)file);
            int result;
            if (handle == 4294967295u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                uint owned = handle;
                *(int*)file = -1;
                if (CloseHandle((void*)owned) == 0)
                {
                    GetLastError();
                }
            }
        }
        /// <summary>
        /// Returns the pointer unchanged; no field is initialised.
        /// </summary>
        internal unsafe static pelnelix.IIO* Construct(pelnelix.IIO* io)
        {
            return io;
        }
        /// <summary>
        /// Same -1 "no handle" convention as pelnelix.File.
        /// </summary>
        internal unsafe static pelnelix.windows.File* Construct(pelnelix.windows.File* file)
        {
            *(int*)file = -1;
            return file;
        }
        /// <summary>
        /// Same rule as the pelnelix.File destructor: skip -1, reset the field, ignore a close failure.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.windows.File* file)
        {
            uint handle = (uint)(*(int*)file);
            int result;
            if (handle == 4294967295u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                uint owned = handle;
                *(int*)file = -1;
                if (CloseHandle((void*)owned) == 0)
                {
                    GetLastError();
                }
            }
        }
        /// <summary>
        /// Deletes the Windows critical section in place; the section must not be held or entered
        /// again afterwards.
        /// </summary>
        internal unsafe static void Destruct(EnterprisePelnelixInterop.CriticalSection* section)
        {
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
        }
        internal unsafe static void Enter(EnterprisePelnelixInterop.CriticalSection* section)
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
        }
        internal unsafe static void Leave(EnterprisePelnelixInterop.CriticalSection* section)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
        }
        /// <summary>
        /// Stores the section's address in the locker's first word before entering it, so the
        /// paired Destruct leaves exactly the section that was entered. Each locker must be
        /// destroyed once, on the thread that built it, because LeaveCriticalSection must run on
        /// the owning thread.
        /// </summary>
        internal unsafe static EnterprisePelnelixInterop.CriticalSection.ScopeLocker* Construct(EnterprisePelnelixInterop.CriticalSection.ScopeLocker* locker, EnterprisePelnelixInterop.CriticalSection* criticalSection)
        {
            *(int*)locker = (int)criticalSection;
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)criticalSection);
            return locker;
        }
        internal unsafe static void Destruct(EnterprisePelnelixInterop.CriticalSection.ScopeLocker* locker)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)locker));
        }
        /// <summary>
        /// Always reports 0; the stub is not read.
        /// </summary>
        internal unsafe static int Check(CytazoMembershipCheckStub* stub)
        {
            return 0;
        }
        /// <summary>
        /// Reads the tracer pointer from the allocator's second word (offset 4) without a null
        /// check.
        /// </summary>
        internal unsafe static pelnelix.ITracer* GetTracer(AllocatorBase* allocator)
        {
            return (pelnelix.ITracer*)(*(int*)((nint)allocator + 4));
        }
        /// <summary>
        /// Unloads the module only when the first word is nonzero, and zeroes that word first so a
        /// repeated Destruct does nothing. A FreeLibrary failure is fetched through GetLastError
        /// and ignored.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.ih* library)
        {
            uint module = (uint)(*(int*)library);
            int result;
            if (module == 0u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                uint owned = module;
                *(int*)library = 0;
                if (FreeLibrary((HINSTANCE__*)owned) == 0)
                {
                    GetLastError();
                }
            }
        }
        /// <summary>
        /// Same unload rule as the pelnelix.ih destructor.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.windows.ii* library)
        {
            uint module = (uint)(*(int*)library);
            int result;
            if (module == 0u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                uint owned = module;
                *(int*)library = 0;
                if (FreeLibrary((HINSTANCE__*)owned) == 0)
                {
                    GetLastError();
                }
            }
        }
        /// <summary>
        /// GetPointer and GetAllocator read the same first word and differ only in the type they
        /// cast it to; IsNull tests that same word for 0.
        /// </summary>
        internal unsafe static pelnelix.dv.dw* GetPointer(pelnelix.dv* holder)
        {
            return (pelnelix.dv.dw*)(*(int*)holder);
        }
        internal unsafe static pelnelix.IAllocator* GetAllocator(pelnelix.dv* holder)
        {
            return (pelnelix.IAllocator*)(*(int*)holder);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsNull(pelnelix.dv* holder)
        {
            return (byte)(*(int*)holder == 0 ? 1 : 0) != 0;
        }
        /// <summary>
        /// Passes the source's data pointer (first word) and length (offset 4) to bzc, so the
        /// target is filled from the source's characters and not from its object.
        /// </summary>
        internal unsafe static pelnelix.types.dn* Assign(pelnelix.types.dn* target, pelnelix.types.dn* str)
        {
            bzc(target, (ushort*)(*(int*)str), (uint)(*(int*)((nint)str + 4)));
            return target;
        }
        /// <summary>
        /// Reads the length word at offset 20; Data and SetLength below use the capacity word at
        /// offset 24.
        /// </summary>
        internal unsafe static uint Size(std.kb* str)
        {
            return (uint)(*(int*)((nint)str + 20));
        }
        /// <summary>
        /// Zeroes the tracer slot. AddressOf hands out that same slot so a callee can fill it, and
        /// GetTracer reads it back.
        /// </summary>
        internal unsafe static pelnelix.bl* Construct(pelnelix.bl* holder)
        {
            *(int*)holder = 0;
            return holder;
        }
        internal unsafe static pelnelix.ITracer* GetTracer(pelnelix.bl* holder)
        {
            return (pelnelix.ITracer*)(*(int*)holder);
        }
        internal unsafe static pelnelix.ITracer** AddressOf(pelnelix.bl* holder)
        {
            return (pelnelix.ITracer**)holder;
        }
        /// <summary>
        /// Returns the end word (offset 4) minus the begin word (offset 0) as raw address values,
        /// so begin 0x1000 and end 0x1010 give 16 whatever the element type.
        /// </summary>
        internal unsafe static uint Size(pelnelix.types.hp* range)
        {
            return (uint)(*(int*)((nint)range + 4) - *(int*)range);
        }
        /// <summary>
        /// Treats only a null module handle as invalid, unlike file handles, whose empty value is
        /// -1.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsValidModule(HINSTANCE__* h)
        {
            int result;
            if ((nint)h == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }
        /// <summary>
        /// Stores the handle exactly as given, -1 or 0 included. Construct and Attach write the
        /// same word, and neither closes a value already held.
        /// </summary>
        internal unsafe static pelnelix.detail.hx* Construct(pelnelix.detail.hx* holder, void* h)
        {
            *(int*)holder = (int)h;
            return holder;
        }
        /// <summary>
        /// Follows the File destructor's rule for this holder: only a value other than -1 is
        /// closed, the word is reset to -1 first, and a close failure is dropped.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.detail.hx* holder)
        {
            uint handle = (uint)(*(int*)holder);
            int result;
            if (handle == 4294967295u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                uint owned = handle;
                *(int*)holder = -1;
                if (CloseHandle((void*)owned) == 0)
                {
                    GetLastError();
                }
            }
        }
        /// <summary>
        /// Resets the word to -1 before CloseHandle, even if the close then fails, and returns 0 or
        /// the bqm-converted last error.
        /// </summary>
        internal unsafe static int Close(pelnelix.detail.hx* holder)
        {
            int handle = *(int*)holder;
            *(int*)holder = -1;
            int result;
            if (CloseHandle((void*)handle) != 0)
            {
                result = 0;
            }
            else
            {
                result = bqm(GetLastError());
            }
            return result;
        }
        internal unsafe static pelnelix.detail.hx* Attach(pelnelix.detail.hx* holder, void* handle)
        {
            *(int*)holder = (int)handle;
            return holder;
        }
        /// <summary>
        /// Only -1 counts as invalid here, so a holder containing 0 reports itself valid.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsValid(pelnelix.detail.hx* holder)
        {
            int result;
            if (*(int*)holder == -1)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }
        /// <summary>
        /// Get, GetValue, GetNative and GetNativeConst all return the raw stored word and leave
        /// ownership with the holder.
        /// </summary>
        internal unsafe static void* Get(pelnelix.detail.hx* holder)
        {
            return (void*)(*(int*)holder);
        }
        internal unsafe static void* GetValue(pelnelix.detail.hx* holder)
        {
            return (void*)(*(int*)holder);
        }
        /// <summary>
        /// Returns the -1 value that the holder constructors and IsValid treat as empty.
        /// </summary>
        internal unsafe static void* InvalidHandle()
        {
            return (void*)(-1);
        }
        /// <summary>
        /// Atomically increments the reference count at offset 48 and returns the incremented
        /// value, so a count of 1 becomes 2 and 2 is returned.
        /// </summary>
        internal unsafe static uint AddRef(pelnelix.kv* stream)
        {
            return (uint)InterlockedIncrement((int*)((nint)stream + 48));
        }
        /// <summary>
        /// Treats the kv pointer as the FileStreamImpl at the same address and forwards to bre.
        /// </summary>
        internal unsafe static int QueryInterface(pelnelix.kv* stream, uint iid, void** @object)
        {
            return bre((FileStreamImpl*)stream, iid, @object);
        }
        /// <summary>
        /// Fills the iterator's owner word from the map's first word and its node word from the
        /// map's word at offset 24. Offset 24 is the head-node pointer that Leftmost, Root and
        /// Rightmost below dereference.
        /// </summary>
        internal unsafe static std.cd.iterator* Begin(std.cd* map, std.cd.iterator* iterator)
        {
            *(int*)((nint)iterator + 4) = *(int*)((nint)map + 24);
            *(int*)iterator = *(int*)map;
            return iterator;
        }
        /// <summary>
        /// Checks that the left iterator has a nonzero owner equal to the right one's, and raises
        /// _invalid_parameter_noinfo otherwise. If that handler returns, the node words at offset 4
        /// are still compared, and their equality alone decides the result.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IteratorEquals(std.cd.const_iterator* iterator, std.cd.const_iterator* _Right)
        {
            uint owner = (uint)(*(int*)iterator);
            int result;
            if (owner == 0u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result == 0 || (byte)((int)owner == *(int*)_Right ? 1 : 0) == 0)
            {
                _invalid_parameter_noinfo();
            }
            return (byte)(*(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
        }
        /// <summary>
        /// Sets a static descriptor once. Bit 1 of bau is the guard: the first call stores initVal
        /// in bat, and while the bit stays set later calls return that pointer and ignore their
        /// argument, so calls passing A and then B both return A. The bit is set before the store
        /// and cleared in the finally block if the store did not complete, so a failed first call
        /// leaves the next call free to try again.
        /// </summary>
        internal unsafe static pelnelix.SerObjDescriptor* InitializeFirstDescriptor(pelnelix.SerObjDescriptor* initVal)
        {
            if ((bau & 1u) == 0u)
            {
                bau |= 1u;
                bool initialized = false;
                try
                {
                    bat = initVal;
                    initialized = true;
                }
                finally
                {
                    if (!initialized)
                    {
                        bau &= 4294967294u;
                    }
                }
            }
            return bat;
        }
        /// <summary>
        /// Constructs the array in place through cam, passing the allocator along, and returns the
        /// same pointer.
        /// </summary>
        internal unsafe static pelnelix.types.lb* Construct(pelnelix.types.lb* array, pelnelix.ig* allocator)
        {
            cam((pelnelix.types.lz*)array, allocator);
            return array;
        }
        /// <summary>
        /// Constructs an UpdateInfo in place. When other is non-null, btd copy-constructs obj from
        /// it; when other is null, btd default-constructs obj. A null obj skips construction but
        /// still counts as constructed. If btd throws, the finally block hands the storage to
        /// delete so it is not leaked, and the exception still propagates.
        /// </summary>
        internal unsafe static void ConstructUpdateInfo(pelnelix.lc* factory, void* obj, void* other)
        {
            updater.UpdateInfo* info;
            if (other != null)
            {
                updater.UpdateInfo* target = (updater.UpdateInfo*)obj;
                bool constructed = false;
                try
                {
                    if (obj != null)
                    {
                        btd((updater.UpdateInfo*)obj, (updater.UpdateInfo*)other);
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        delete((void*)target, obj);
                    }
                }
            }
            else
            {
                info = (updater.UpdateInfo*)obj;
                bool constructed = false;
                try
                {
                    if (obj != null)
                    {
                        btd((updater.UpdateInfo*)obj);
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        delete((void*)info, obj);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same one-time scheme as InitializeFirstDescriptor, with bit 1 of bas as the
        /// guard and bar as the stored value, so the two descriptors are set independently of each
        /// other.
        /// </summary>
        internal unsafe static pelnelix.SerObjDescriptor* InitializeSecondDescriptor(pelnelix.SerObjDescriptor* initVal)
        {
            if ((bas & 1u) == 0u)
            {
                bas |= 1u;
                bool initialized = false;
                try
                {
                    bar = initVal;
                    initialized = true;
                }
                finally
                {
                    if (!initialized)
                    {
                        bas &= 4294967294u;
                    }
                }
            }
            return bar;
        }
        /// <summary>
        /// Builds the iterator the same way as the map's Begin: owner from the set's first word,
        /// node from the word at offset 24.
        /// </summary>
        internal unsafe static std.cg.iterator* Begin(std.cg* set, std.cg.iterator* iterator)
        {
            *(int*)((nint)iterator + 4) = *(int*)((nint)set + 24);
            *(int*)iterator = *(int*)set;
            return iterator;
        }
        /// <summary>
        /// Advances the iterator in place through cbf and returns it, so calls can be chained.
        /// </summary>
        internal unsafe static std.cg.const_iterator* Step(std.cg.const_iterator* iterator)
        {
            cbf(iterator);
            return iterator;
        }
        /// <summary>
        /// Makes the same owner checks as IteratorEquals and returns the negation of the node-word
        /// comparison.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IteratorNotEquals(std.cg.const_iterator* iterator, std.cg.const_iterator* _Right)
        {
            uint owner = (uint)(*(int*)iterator);
            int result;
            if (owner == 0u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result == 0 || (byte)((int)owner == *(int*)_Right ? 1 : 0) == 0)
            {
                _invalid_parameter_noinfo();
            }
            return (byte)((byte)(*(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) == 0 ? 1 : 0) != 0;
        }
        /// <summary>
        /// This AddRef and Release pair, like each pair for li through ln and lq below, keeps no
        /// count and always returns 0. The result therefore cannot be used to tell when the last
        /// reference goes away.
        /// </summary>
        internal unsafe static uint AddRef(pelnelix.lh* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.lh* stub)
        {
            return 0u;
        }
        internal unsafe static uint AddRef(pelnelix.li* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.li* stub)
        {
            return 0u;
        }
        internal unsafe static uint AddRef(pelnelix.lj* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.lj* stub)
        {
            return 0u;
        }
        internal unsafe static uint AddRef(pelnelix.lk* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.lk* stub)
        {
            return 0u;
        }
        internal unsafe static uint AddRef(pelnelix.ll* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.ll* stub)
        {
            return 0u;
        }
        internal unsafe static uint AddRef(pelnelix.lm* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.lm* stub)
        {
            return 0u;
        }
        internal unsafe static uint AddRef(pelnelix.ln* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.ln* stub)
        {
            return 0u;
        }
        /// <summary>
        /// Follows the ih destructor's unload rule: free only a nonzero module word, zero that word
        /// first, and drop a FreeLibrary failure.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.detail.lo* library)
        {
            uint module = (uint)(*(int*)library);
            int result;
            if (module == 0u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                uint owned = module;
                *(int*)library = 0;
                if (FreeLibrary((HINSTANCE__*)owned) == 0)
                {
                    GetLastError();
                }
            }
        }
        internal unsafe static uint AddRef(pelnelix.lq* stub)
        {
            return 0u;
        }
        internal unsafe static uint Release(pelnelix.lq* stub)
        {
            return 0u;
        }
        /// <summary>
        /// Deletes the object whose pointer is in the first word but leaves the word itself set, so
        /// the holder must not be deleted again. Every DeleteOwned overload below behaves the same
        /// way.
        /// </summary>
        internal unsafe static void DeleteOwned(std.ly* holder)
        {
            delete((void*)(*(int*)holder));
        }
        internal unsafe static void DeleteOwned(std.ma* holder)
        {
            delete((void*)(*(int*)holder));
        }
        /// <summary>
        /// Tears down the managed root at offset 4 through bzt; the EnvironmentNativeAdapter
        /// destructor below does the same with bzu.
        /// </summary>
        internal unsafe static void Destruct(EnterprisePelnelixInterop.TracerNativeAdapter* adapter)
        {
            bzt((msclr.mu*)((nint)adapter + 4));
        }
        /// <summary>
        /// Runs bti on the same address viewed as AllocatorBase.
        /// </summary>
        internal unsafe static void Destruct(NativeAllocator* allocator)
        {
            bti((AllocatorBase*)allocator);
        }
        internal unsafe static void Destruct(EnterprisePelnelixInterop.EnvironmentNativeAdapter* adapter)
        {
            bzu((msclr.mv*)((nint)adapter + 4));
        }
        internal unsafe static void DeleteOwned(std.md* holder)
        {
            delete((void*)(*(int*)holder));
        }
        internal unsafe static void DeleteOwned(std.mf* holder)
        {
            delete((void*)(*(int*)holder));
        }
        internal unsafe static void DeleteOwned(std.mg* holder)
        {
            delete((void*)(*(int*)holder));
        }
        internal unsafe static void DeleteOwned(std.mh* holder)
        {
            delete((void*)(*(int*)holder));
        }
        internal unsafe static void DeleteOwned(std.mi* holder)
        {
            delete((void*)(*(int*)holder));
        }
        internal unsafe static void DeleteOwned(std.mj* holder)
        {
            delete((void*)(*(int*)holder));
        }
        /// <summary>
        /// AsRange and AsConstRange reinterpret the same address as a range type. Nothing is
        /// copied, so the range shares storage and lifetime with the original.
        /// </summary>
        internal unsafe static pelnelix.types.mp* AsRange(pelnelix.types.hk* range)
        {
            return (pelnelix.types.mp*)range;
        }
        /// <summary>
        /// Frees nothing; this view holds no resource that this code releases.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.types.hk* range)
        {
        }
        internal unsafe static pelnelix.types.mr* AsRange(pelnelix.types.dn* str)
        {
            return (pelnelix.types.mr*)str;
        }
        internal unsafe static pelnelix.types.mr* AsConstRange(pelnelix.types.dn* str)
        {
            return (pelnelix.types.mr*)str;
        }
        internal unsafe static void Destruct(pelnelix.types.dn* str)
        {
        }
        /// <summary>
        /// Reads the length word at offset 4. The data pointer is the first word, and the capacity
        /// is the word at offset 8, as Capacity and Attach below show.
        /// </summary>
        internal unsafe static uint Size(pelnelix.types.dn* str)
        {
            return (uint)(*(int*)((nint)str + 4));
        }
        /// <summary>
        /// Reports int.MaxValue (2147483647) as a fixed upper bound on length, whatever the current
        /// contents.
        /// </summary>
        internal unsafe static uint MaxSize(pelnelix.types.dn* str)
        {
            return 2147483647u;
        }
        internal unsafe static ushort* Data(pelnelix.types.dn* str)
        {
            return (ushort*)(*(int*)str);
        }
        /// <summary>
        /// Picks where the characters live from the capacity word at offset 24. At 8 or more, the
        /// word at offset 4 is a pointer to the characters; below 8, the characters sit inline
        /// starting at offset 4. A capacity of 7 therefore returns str+4 itself, while 8 returns
        /// the pointer stored there.
        /// </summary>
        internal unsafe static ushort* Data(std.kb* str)
        {
            nint result;
            if (8u <= (uint)(*(int*)((nint)str + 24)))
            {
                result = *(int*)((nint)str + 4);
            }
            else
            {
                result = (nint)str + 4;
            }
            return (ushort*)result;
        }
        internal unsafe static void Destruct(pelnelix.kn* stub)
        {
        }
        /// <summary>
        /// Zeroes all three words. IsValid below treats a zero first word as empty, and the hv
        /// destructor then skips bou.
        /// </summary>
        internal unsafe static pelnelix.dx* Construct(pelnelix.dx* holder)
        {
            *(int*)holder = 0;
            *(int*)((nint)holder + 4) = 0;
            *(int*)((nint)holder + 8) = 0;
            return holder;
        }
        internal unsafe static pelnelix.types.mt* AsRange(pelnelix.types.hp* range)
        {
            return (pelnelix.types.mt*)range;
        }
        /// <summary>
        /// Calls bou on the same address, viewed as dx, only when the first word is nonzero, so
        /// destroying a holder still as Construct left it does nothing.
        /// </summary>
        internal unsafe static void Destruct(pelnelix.hv* holder)
        {
            int result;
            if (*(int*)holder == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result != 0)
            {
                bou((pelnelix.dx*)holder);
            }
        }
        internal unsafe static void* GetNative(pelnelix.detail.hx* holder)
        {
            return (void*)(*(int*)holder);
        }
        internal unsafe static void* GetNativeConst(pelnelix.detail.hx* holder)
        {
            return (void*)(*(int*)holder);
        }
        /// <summary>
        /// Closes a raw handle that has no holder to reset; returns 0 on success, otherwise the
        /// Windows error converted through bqm.
        /// </summary>
        internal unsafe static int CloseHandleChecked(void* h)
        {
            int result;
            if (CloseHandle(h) != 0)
            {
                result = 0;
            }
            else
            {
                result = bqm(GetLastError());
            }
            return result;
        }
        /// <summary>
        /// Only -1 counts as invalid; 0 and every other value pass.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsValidHandle(void* h)
        {
            int result;
            if (!((nint)h != -1))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }
        internal unsafe static void Destruct(pelnelix.hy* stub)
        {
        }
        /// <summary>
        /// The map node's key sits at offset 12, at the start of the pair that ValueOf returns, so
        /// the key and that pair share their first word.
        /// </summary>
        internal unsafe static uint* KeyOf(std.mg._Node* _Pnode)
        {
            return (uint*)((nint)_Pnode + 12);
        }
        /// <summary>
        /// cdb first finds the node for the key. The iterator then receives that node in its second
        /// word and the map's first word as its owner. A null map raises _invalid_parameter_noinfo
        /// before the owner word is read.
        /// </summary>
        internal unsafe static std.cd.iterator* LowerBound(std.cd* map, std.cd.iterator* iterator, uint* _Keyval)
        {
            std.mg._Node* pnode = (std.mg._Node*)cdb(map, _Keyval);
            *(int*)iterator = 0;
            *(int*)((nint)iterator + 4) = (int)pnode;
            if (map == null)
            {
                _invalid_parameter_noinfo();
            }
            *(int*)iterator = *(int*)map;
            return iterator;
        }
        internal unsafe static void DeleteOwned(std.ne* holder)
        {
            delete((void*)(*(int*)holder));
        }
        /// <summary>
        /// Compares the 32-bit keys as unsigned values, so 0xFFFFFFFF is not less than 1 even
        /// though it is -1 as an int.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool Less(std.cn* comparer, uint* _Left, uint* _Right)
        {
            return (byte)((uint)(*(int*)_Left) < (uint)(*(int*)_Right) ? 1 : 0) != 0;
        }
        /// <summary>
        /// Clears the owner and stores the node, raises _invalid_parameter_noinfo for a null
        /// container, and then sets the owner from the container's first word. The result has the
        /// same shape LowerBound builds.
        /// </summary>
        internal unsafe static std.cd.iterator* Construct(std.cd.iterator* iterator, std.mg._Node* _Pnode, std.cd* _Plist)
        {
            *(int*)iterator = 0;
            *(int*)((nint)iterator + 4) = (int)_Pnode;
            if (_Plist == null)
            {
                _invalid_parameter_noinfo();
            }
            *(int*)iterator = *(int*)_Plist;
            return iterator;
        }
        /// <summary>
        /// Returns the node word at offset 4 without the owner checks that the comparisons make.
        /// </summary>
        internal unsafe static std.mg._Node* NodeOf(std.cd.const_iterator* iterator)
        {
            return (std.mg._Node*)(*(int*)((nint)iterator + 4));
        }
        /// <summary>
        /// Copies the key into the first word and the descriptor pointer into the second, the
        /// layout that KeyOfValue and the map node's ValueOf rely on.
        /// </summary>
        internal unsafe static std.ky* Construct(std.ky* pair, uint* _Val1, pelnelix.SerObjDescriptor** _Val2)
        {
            *(int*)pair = *(int*)_Val1;
            *(int*)((nint)pair + 4) = *(int*)_Val2;
            return pair;
        }
        internal unsafe static pelnelix.types.nf* AsRange(pelnelix.types.lb* array)
        {
            return (pelnelix.types.nf*)array;
        }
        internal unsafe static void Destruct(pelnelix.types.lb* array)
        {
        }
        /// <summary>
        /// Passes the begin word (offset 0) and end word (offset 4) to ckh, then sets end equal to
        /// begin so the size becomes zero while the begin pointer stays as it was.
        /// </summary>
        internal unsafe static void Clear(pelnelix.types.lb* array)
        {
            ckh(*(int*)array, *(int*)((nint)array + 4));
            *(int*)((nint)array + 4) = *(int*)array;
        }
        /// <summary>
        /// The set node layout used by these accessors is: left child at offset 0, right child at
        /// 8, the stored IUpdateEvents pointer at 12 serving as both value and key, and a nil flag
        /// byte at 17.
        /// </summary>
        internal unsafe static sbyte* IsNil(std.mh._Node* _Pnode)
        {
            return (sbyte*)((nint)_Pnode + 17);
        }
        /// <summary>
        /// ValueOf and KeyOf return the same offset-12 address because a set entry is its own key;
        /// KeyOfValue likewise returns its argument.
        /// </summary>
        internal unsafe static updater.IUpdateEvents** ValueOf(std.mh._Node* _Pnode)
        {
            return (updater.IUpdateEvents**)((nint)_Pnode + 12);
        }
        internal unsafe static std.mh._Node** LeftOf(std.mh._Node* _Pnode)
        {
            return (std.mh._Node**)_Pnode;
        }
        internal unsafe static std.mh._Node** RightOf(std.mh._Node* _Pnode)
        {
            return (std.mh._Node**)((nint)_Pnode + 8);
        }
        internal unsafe static updater.IUpdateEvents** KeyOf(std.mh._Node* _Pnode)
        {
            return (updater.IUpdateEvents**)((nint)_Pnode + 12);
        }
        /// <summary>
        /// cdx fills the caller's range for the given key; the same range pointer is returned for
        /// chaining.
        /// </summary>
        internal unsafe static std.nm* EqualRange(std.cg* set, std.nm* range, updater.IUpdateEvents** _Keyval)
        {
            cdx(set, range, _Keyval);
            return range;
        }
        /// <summary>
        /// Leftmost and Root both read the head-node pointer at offset 24. Leftmost returns the
        /// address of the head's word at offset 0, and Root the address of its word at offset 4,
        /// the same offsets LeftOf and ParentOf use on any node.
        /// </summary>
        internal unsafe static std.mh._Node** Leftmost(std.cg* set)
        {
            return (std.mh._Node**)(*(int*)((nint)set + 24));
        }
        internal unsafe static std.mh._Node** Root(std.cg* set)
        {
            return (std.mh._Node**)(*(int*)((nint)set + 24) + 4);
        }
        internal unsafe static updater.IUpdateEvents** KeyOfValue(updater.IUpdateEvents** _Val)
        {
            return _Val;
        }
        internal unsafe static void DeleteOwned(std.nn* holder)
        {
            delete((void*)(*(int*)holder));
        }
        /// <summary>
        /// Compares the stored interface pointers as unsigned addresses, so the set is ordered by
        /// address and two distinct objects never compare equal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool Less(std.co* comparer, updater.IUpdateEvents** _Left, updater.IUpdateEvents** _Right)
        {
            return (byte)((uint)(*(int*)_Left) < (uint)(*(int*)_Right) ? 1 : 0) != 0;
        }
        internal unsafe static std.cg.iterator* Construct(std.cg.iterator* iterator, std.mh._Node* _Pnode, std.cg* _Plist)
        {
            *(int*)iterator = 0;
            *(int*)((nint)iterator + 4) = (int)_Pnode;
            if (_Plist == null)
            {
                _invalid_parameter_noinfo();
            }
            *(int*)iterator = *(int*)_Plist;
            return iterator;
        }
        /// <summary>
        /// Advances in place through cfw, viewing the iterator as a const_iterator with the same
        /// layout.
        /// </summary>
        internal unsafe static std.cg.iterator* Step(std.cg.iterator* iterator)
        {
            cfw((std.cg.const_iterator*)iterator);
            return iterator;
        }
        /// <summary>
        /// Makes the same owner checks as the map's IteratorEquals; equality is then decided by the
        /// node words at offset 4.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IteratorEquals(std.cg.const_iterator* iterator, std.cg.const_iterator* _Right)
        {
            uint owner = (uint)(*(int*)iterator);
            int result;
            if (owner == 0u)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if ((byte)result == 0 || (byte)((int)owner == *(int*)_Right ? 1 : 0) == 0)
            {
                _invalid_parameter_noinfo();
            }
            return (byte)(*(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
        }
        internal unsafe static std.mh._Node* NodeOf(std.cg.const_iterator* iterator)
        {
            return (std.mh._Node*)(*(int*)((nint)iterator + 4));
        }
        /// <summary>
        /// Zeroes the module word before FreeLibrary, so the holder reads as invalid even after a
        /// failure, and returns 0 or the bqm-converted last error.
        /// </summary>
        internal unsafe static int Close(pelnelix.detail.lo* library)
        {
            int module = *(int*)library;
            *(int*)library = 0;
            int result;
            if (FreeLibrary((HINSTANCE__*)module) != 0)
            {
                result = 0;
            }
            else
            {
                result = bqm(GetLastError());
            }
            return result;
        }
        /// <summary>
        /// Zero is the only invalid module value, the same one the library destructors skip.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsValid(pelnelix.detail.lo* library)
        {
            int result;
            if (*(int*)library == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }
        internal unsafe static void Destruct(pelnelix.lq* stub)
        {
        }
        /// <summary>
        /// Reads the status byte at offset 4; any nonzero value counts as ok.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsOk(std.iy.sentry* sentry)
        {
            return *(byte*)((nint)sentry + 4) != 0;
        }
        internal unsafe static pelnelix.types.mp* AsConstRange(pelnelix.types.hk* range)
        {
            return (pelnelix.types.mp*)range;
        }
        /// <summary>
        /// Reports a fixed bound of 4294967294, one less than uint.MaxValue, whatever the contents.
        /// </summary>
        internal unsafe static uint MaxSize(pelnelix.types.hk* range)
        {
            return 4294967294u;
        }
        /// <summary>
        /// Returns true only when the capacity word at offset 8 is nonzero and the data pointer no
        /// longer points at the inline area at offset 16. Right after InitializeInline the pointer
        /// equals buffer+16, so this returns false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool UsesHeap(pelnelix.types.lv* buffer)
        {
            int result;
            if ((uint)(*(int*)((nint)buffer + 8)) > 0u && !(*(int*)buffer == (nint)buffer + 16))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (byte)result != 0;
        }
        internal static void NarrowBufferNoOp()
        {
        }
        /// <summary>
        /// Points the data word at the inline area at offset 16, sets the length word to 0 and sets
        /// the capacity word to 15; the wide variant below stores 7 instead.
        /// </summary>
        internal unsafe static void InitializeInline(pelnelix.types.lv* buffer)
        {
            *(int*)buffer = (int)((nint)buffer + 16);
            *(int*)((nint)buffer + 4) = 0;
            *(int*)((nint)buffer + 8) = 15;
        }
        /// <summary>
        /// Reads the capacity word at offset 8 of the range view.
        /// </summary>
        internal unsafe static uint Capacity(pelnelix.types.mp* range)
        {
            return (uint)(*(int*)((nint)range + 8));
        }
        /// <summary>
        /// Growing goes through cey with the extra count and the old size, so going from 5 to 8
        /// passes 3 and 5. Shrinking, or keeping the same size, only rewrites the length word:
        /// going from 8 to 5 stores 5 and leaves the characters past it in place.
        /// </summary>
        internal unsafe static void Resize(pelnelix.types.dn* str, uint new_size)
        {
            uint size = (uint)(*(int*)((nint)str + 4));
            if (new_size > size)
            {
                cey(str, 0, new_size - size, 0u, size);
            }
            else
            {
                *(int*)((nint)str + 4) = (int)new_size;
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool UsesHeap(pelnelix.types.lw* buffer)
        {
            int result;
            if ((uint)(*(int*)((nint)buffer + 8)) > 0u && !(*(int*)buffer == (nint)buffer + 16))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (byte)result != 0;
        }
        internal static void WideBufferNoOp()
        {
        }
        internal unsafe static void InitializeInline(pelnelix.types.lw* buffer)
        {
            *(int*)buffer = (int)((nint)buffer + 16);
            *(int*)((nint)buffer + 4) = 0;
            *(int*)((nint)buffer + 8) = 7;
        }
        /// <summary>
        /// Reads the capacity word at offset 8, the value that Attach sets to n.
        /// </summary>
        internal unsafe static uint Capacity(pelnelix.types.mr* range)
        {
            return (uint)(*(int*)((nint)range + 8));
        }
        /// <summary>
        /// Adopts caller storage by setting the data word to first, the length to 0 and the
        /// capacity to n. Nothing is copied or freed, so the caller's buffer must outlive the
        /// range.
        /// </summary>
        internal unsafe static void Attach(pelnelix.types.mr* range, ushort* first, uint n)
        {
            *(int*)range = (int)first;
            *(int*)((nint)range + 4) = 0;
            *(int*)((nint)range + 8) = (int)n;
        }
        /// <summary>
        /// Stores the new length at offset 20, then writes a zero 16-bit terminator just past it,
        /// picking pointed-to or inline storage by the same offset-24 rule as Data. For a length of
        /// 3 the zero lands at byte offset 6 of the data. Nothing here grows the storage, so the
        /// caller must ensure that _Newsize fits.
        /// </summary>
        internal unsafe static void SetLength(std.kb* str, uint _Newsize)
        {
            *(int*)((nint)str + 20) = (int)_Newsize;
            ushort* data;
            if (8u <= (uint)(*(int*)((nint)str + 24)))
            {
                data = (ushort*)(*(int*)((nint)str + 4));
            }
            else
            {
                data = (ushort*)((nint)str + 4);
            }
            *(short*)((int)(_Newsize * 2u) + (nint)data) = 0;
        }
        /// <summary>
        /// Always reports 0; the stub is not read.
        /// </summary>
        internal unsafe static int Validate(pelnelix.kn* stub)
        {
            return 0;
        }
        /// <summary>
        /// A zero first word means empty, as the dx Construct leaves it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsValid(pelnelix.dx* holder)
        {
            int result;
            if (*(int*)holder == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }
        /// <summary>
        /// Returns null, the empty module value that IsValidModule rejects.
        /// </summary>
        internal unsafe static HINSTANCE__* NullModule()
        {
            return null;
        }
        /// <summary>
        /// Unloads a raw module that has no holder; returns 0 on success, otherwise the
        /// bqm-converted last error.
        /// </summary>
        internal unsafe static int FreeLibraryChecked(HINSTANCE__* h)
        {
            int result;
            if (FreeLibrary(h) != 0)
            {
                result = 0;
            }
            else
            {
                result = bqm(GetLastError());
            }
            return result;
        }
        /// <summary>
        /// Ignores the count and releases the block with a single delete of the pointer.
        /// </summary>
        internal unsafe static void Deallocate(std.nt* allocator, std._Aux_cont* _Ptr, uint count)
        {
            delete((void*)_Ptr);
        }
        /// <summary>
        /// The root's first word holds a GCHandle as an integer, and the explicit conversion from
        /// IntPtr rebuilds the handle from it. The result is false when the handle's Target is
        /// null.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsTargetAlive(msclr.mu* root)
        {
            IntPtr pointer = new IntPtr(*(int*)root);
            System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
            int result;
            if (handle.Target == null)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }
        /// <summary>
        /// Frees the GCHandle and zeroes the root word. Because GCHandle rejects a zero IntPtr, the
        /// root must be freed only once.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static void FreeHandle(msclr.nu* root)
        {
            IntPtr pointer = new IntPtr(*(int*)root);
            System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
            handle.Free();
            *(int*)root = 0;
        }
        /// <summary>
        /// Returns the handle's Target cast to IPelnelixTracer: a null target gives null, and a
        /// target of any other type throws InvalidCastException.
        /// </summary>
        internal unsafe static Enterprise.Pelnelix.Interfaces.IPelnelixTracer GetTracer(msclr.nu* root)
        {
            IntPtr pointer = new IntPtr(*(int*)root);
            System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
            return (Enterprise.Pelnelix.Interfaces.IPelnelixTracer)handle.Target;
        }
        /// <summary>
        /// Applies the same null-target test as the tracer overload, here to the environment root.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe static bool IsTargetAlive(msclr.mv* root)
        {
            IntPtr pointer = new IntPtr(*(int*)root);
            System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
            int result;
            if (handle.Target == null)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }
        /// <summary>
        /// Behaves like the tracer FreeHandle: free the handle, then zero the word.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        internal unsafe static void FreeHandle(msclr.nv* root)
        {
            IntPtr pointer = new IntPtr(*(int*)root);
            System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
            handle.Free();
            *(int*)root = 0;
        }
        /// <summary>
        /// Works like GetTracer but casts the target to IPelnelixEnvironment, with the same null
        /// and cast behaviour.
        /// </summary>
        internal unsafe static Enterprise.Pelnelix.Interfaces.IPelnelixEnvironment GetEnvironment(msclr.nv* root)
        {
            IntPtr pointer = new IntPtr(*(int*)root);
            System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
            return (Enterprise.Pelnelix.Interfaces.IPelnelixEnvironment)handle.Target;
        }
        /// <summary>
        /// The map node layout is: left at 0, parent at 4, right at 8, the key/descriptor pair at
        /// 12 and the nil flag byte at 21. The pair's second word puts the flag 4 bytes later than
        /// in the set node.
        /// </summary>
        internal unsafe static sbyte* IsNil(std.mg._Node* _Pnode)
        {
            return (sbyte*)((nint)_Pnode + 21);
        }
        internal unsafe static std.mg._Node** LeftOf(std.mg._Node* _Pnode)
        {
            return (std.mg._Node**)_Pnode;
        }
        internal unsafe static std.mg._Node** ParentOf(std.mg._Node* _Pnode)
        {
            return (std.mg._Node**)((nint)_Pnode + 4);
        }
        internal unsafe static std.mg._Node** RightOf(std.mg._Node* _Pnode)
        {
            return (std.mg._Node**)((nint)_Pnode + 8);
        }
        internal unsafe static std.ky* ValueOf(std.mg._Node* _Pnode)
        {
            return (std.ky*)((nint)_Pnode + 12);
        }
        /// <summary>
        /// The element count lives at offset 28, right after the head-node pointer at 24.
        /// </summary>
        internal unsafe static uint Size(std.cd* map)
        {
            return (uint)(*(int*)((nint)map + 28));
        }
        /// <summary>
        /// Returns the address of the head node's word at offset 8, the same offset RightOf uses on
        /// any node.
        /// </summary>
        internal unsafe static std.mg._Node** Rightmost(std.cd* map)
        {
            return (std.mg._Node**)(*(int*)((nint)map + 24) + 8);
        }
        /// <summary>
        /// The key is the pair's first word, where the pair Construct stores it.
        /// </summary>
        internal unsafe static uint* KeyOfValue(std.ky* _Val)
        {
            return (uint*)_Val;
        }
        /// <summary>
        /// Returns target without copying any field from source.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal unsafe static std.mx* Assign(std.mx* target, std.mx* source)
        {
            return target;
        }
    }
}
