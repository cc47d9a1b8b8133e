/*
 * Keeps process-wide diagnostic counters in static dictionaries: per-type counts driven by Link
 * construction and finalization, per-call-site counts from IncPointer and DecPointer, per-method
 * counts from the conditionally compiled IncMethodInfo and DecMethodInfo, and a list of weakly
 * referenced collections registered through AddWeakObject. Each live store is guarded by a lock on
 * its own instance. DoShapshot copies all four stores into the Shapshot fields, and the Compare
 * methods then list only entries whose current value differs from that copy, while the ToString
 * methods dump current values. Every report starts with a header carrying the number of entries
 * found, can be sorted by name or by value, and can be cut to an optional limit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace BRITEVEX.Core
{
    /// <summary>
    /// для диагностики проекта. подсчет количества всех зарегистрированных объектов каждого типа 
    /// </summary>
    public class ObjectCounter
    {
        #region statics

        /// <summary>
        /// Counts per call site and generic argument, keyed by PointerInfo equality (DataType plus
        /// Name), so separate IncPointer calls from the same place for the same type share one
        /// entry.
        /// </summary>
        private static Dictionary<PointerInfo, int> PointerCounter { get; set; }
        /// <summary>
        /// Replaced wholesale by DoShapshot; it is read by ComparePointerWithShapshot without its
        /// own lock.
        /// </summary>
        private static Dictionary<PointerInfo, int> PointerCounterShapshot { get; set; }

        /// <summary>
        /// Incremented by each Link constructor and decremented by its finalizer, so a value is the
        /// number of Link objects for that type not yet finalized.
        /// </summary>
        private static Dictionary<Type, int> TypeCounter { get; set; }
        /// <summary>
        /// Keys are never removed, so a method whose count returns to zero stays listed with 0.
        /// </summary>
        private static Dictionary<MethodInfo, int> MethodCounter { get; set; }

        private static Dictionary<Type, int> TypeCounterShapshot { get; set; }
        private static Dictionary<MethodInfo, int> MethodCounterShapshot { get; set; }

        /// <summary>
        /// Only entries are held here; the collections themselves are behind WeakReference, so
        /// registering one does not keep it alive.
        /// </summary>
        private static List<WeakReferenceInfo> Collections { get; set; }
        /// <summary>
        /// Maps each registered entry that was alive at DoShapshot time to its element count then;
        /// keys compare by reference because WeakReferenceInfo does not override Equals.
        /// </summary>
        private static Dictionary<WeakReferenceInfo, int> CollectionsShapshot { get; set; }

        /// <summary>
        /// Every store starts empty, so a Compare call before any DoShapshot treats every stored
        /// value as 0 (or as -1 for collections).
        /// </summary>
        static ObjectCounter()
        {
            PointerCounter = new Dictionary<PointerInfo, int>();
            TypeCounter = new Dictionary<Type, int>();
            MethodCounter = new Dictionary<MethodInfo, int>();

            Collections = new List<WeakReferenceInfo>();

            PointerCounterShapshot = new Dictionary<PointerInfo, int>();
            TypeCounterShapshot = new Dictionary<Type, int>();
            MethodCounterShapshot = new Dictionary<MethodInfo, int>();
            CollectionsShapshot = new Dictionary<WeakReferenceInfo, int>();
        }

        /// <summary>
        /// Copies the pairs under the lock and sorts and formats outside it, so callers that hold
        /// TypeCounter's lock are not blocked while the text is built.
        /// </summary>
        public static string ToStringType(bool orderByName = false, int limit = -1)
        {
            List<KeyValuePair<Type, int>> list;
            lock (TypeCounter)
            {
                list = new List<KeyValuePair<Type, int>>(TypeCounter.Count);
                foreach (var pair in TypeCounter)
                    list.Add(pair);
            }
            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    // Negated so larger counts come first; equal counts fall back to the type's
                    // short Name, e.g. (Foo, 7) precedes (Bar, 3), and (Bar, 3) precedes (Baz, 3).
                    var t = -p1.Value.CompareTo(p2.Value);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });

            var sb = new StringBuilder();
            // The header shows the full count even when limit cuts the listing short.
            sb.Append("ToStringType ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                sb.Append(pair.Key).Append(" - ").AppendLine(pair.Value.ToString());
                // The check follows the append, so -1 prints everything while any other limit of 0
                // or less still prints one line.
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;

        }

        /// <summary>
        /// Only types whose current count differs from the stored copy are listed, each printed as
        /// [stored, current]; types present only in the stored copy are not visited and so never
        /// appear.
        /// </summary>
        public static string CompareTypeWithShapshot(bool orderByName = false, int limit = -1)
        {
            List<KeyValuePair<Type, KeyValuePair<int, int>>> list;
            lock (TypeCounter)
            {
                list = new List<KeyValuePair<Type, KeyValuePair<int, int>>>(TypeCounter.Count);
                foreach (var pair in TypeCounter)
                {
                    int shapshot;
                    // A type missing from the stored copy leaves shapshot at 0, so a new type with
                    // 4 instances is reported as [0, 4].
                    TypeCounterShapshot.TryGetValue(pair.Key, out shapshot);
                    if (shapshot != pair.Value)
                        list.Add(new KeyValuePair<Type, KeyValuePair<int, int>>(pair.Key,
                            new KeyValuePair<int, int>(shapshot, pair.Value)));
                }
            }
            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    // Ranks by growth since the copy: [2, 5] (delta 3) comes before [10, 8] (delta
                    // -2).
                    var t0 = p1.Value.Value - p1.Value.Key;
                    var t = -t0.CompareTo(p2.Value.Value - p2.Value.Key);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });


            var sb = new StringBuilder();
            sb.Append("CompareTypeWithShapshot ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                sb.Append(pair.Key).Append(" - ").AppendLine(pair.Value.ToString());
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;
        }

        /// <summary>
        /// Same copy-then-sort pattern as ToStringType, but over call-site entries, printing each
        /// PointerInfo's Name instead of a type.
        /// </summary>
        public static string ToStringPointer(bool orderByName = false, int limit = -1)
        {
            List<KeyValuePair<PointerInfo, int>> list;
            lock (PointerCounter)
            {
                list = new List<KeyValuePair<PointerInfo, int>>(PointerCounter.Count);
                foreach (var pair in PointerCounter)
                    list.Add(pair);
            }
            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    var t = -p1.Value.CompareTo(p2.Value);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });

            var sb = new StringBuilder();
            sb.Append("ToStringPointer ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                // Name already contains the declaring type, method and generic argument, so it
                // alone identifies the entry in the output.
                sb.Append(pair.Key.Name).Append(" - ").AppendLine(pair.Value.ToString());
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;

        }

        /// <summary>
        /// Lists call sites whose count changed since DoShapshot as [stored, current]; a call site
        /// absent from the stored copy reads as 0.
        /// </summary>
        public static string ComparePointerWithShapshot(bool orderByName = false, int limit = -1)
        {
            List<KeyValuePair<PointerInfo, KeyValuePair<int, int>>> list;
            lock (PointerCounter)
            {
                list = new List<KeyValuePair<PointerInfo, KeyValuePair<int, int>>>(PointerCounter.Count);
                foreach (var pair in PointerCounter)
                {
                    int shapshot;
                    PointerCounterShapshot.TryGetValue(pair.Key, out shapshot);
                    if (shapshot != pair.Value)
                        list.Add(new KeyValuePair<PointerInfo, KeyValuePair<int, int>>(pair.Key,
                            new KeyValuePair<int, int>(shapshot, pair.Value)));
                }
            }
            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    var t0 = p1.Value.Value - p1.Value.Key;
                    var t = -t0.CompareTo(p2.Value.Value - p2.Value.Key);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });


            var sb = new StringBuilder();
            sb.Append("ComparePointerWithShapshot ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                sb.Append(pair.Key.Name).Append(" - ").AppendLine(pair.Value.ToString());
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;
        }

        /// <summary>
        /// The list is sized from MethodCounter.Count before the lock is taken; only the copy loop
        /// runs under it.
        /// </summary>
        public static string ToStringMethod(bool orderByName = false, int limit = -1)
        {
            var list = new List<KeyValuePair<MethodInfo, int>>(MethodCounter.Count);
            lock (MethodCounter)
            {
                foreach (var pair in MethodCounter)
                    list.Add(pair);
            }
            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    var t = -p1.Value.CompareTo(p2.Value);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });

            var sb = new StringBuilder();
            sb.Append("ToStringMethod ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                // Prints the declaring type and method name, so overloads with the same name
                // appear as separate lines with identical text.
                sb.Append(pair.Key.DeclaringType).Append(".").Append(pair.Key.Name).Append(" - ").AppendLine(pair.Value.ToString());
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;

        }

        /// <summary>
        /// Reports methods whose counters differ from the stored copy, as [stored, current], sorted
        /// by growth unless orderByName is set.
        /// </summary>
        public static string CompareMethodWithShapshot(bool orderByName = false, int limit = -1)
        {
            var list = new List<KeyValuePair<MethodInfo, KeyValuePair<int, int>>>(MethodCounter.Count);
            lock (MethodCounter)
            {
                foreach (var pair in MethodCounter)
                {
                    int shapshot;
                    MethodCounterShapshot.TryGetValue(pair.Key, out shapshot);
                    if (shapshot != pair.Value)
                        list.Add(new KeyValuePair<MethodInfo, KeyValuePair<int, int>>(pair.Key,
                            new KeyValuePair<int, int>(shapshot, pair.Value)));
                }
            }
            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    var t0 = p1.Value.Value - p1.Value.Key;
                    var t = -t0.CompareTo(p2.Value.Value - p2.Value.Key);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });


            var sb = new StringBuilder();
            sb.Append("CompareMethodWithShapshot ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                sb.Append(pair.Key.DeclaringType).Append(".").Append(pair.Key.Name).Append(" - ").AppendLine(pair.Value.ToString());
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;
        }

        /// <summary>
        /// Compares live collection sizes with the stored copy and uses -1 to mark a side that has
        /// no value: a collection registered after DoShapshot shows as [-1, count] and one that
        /// died or was removed since shows as [count, -1]; ignoreCreatedDestroyed drops both kinds
        /// and keeps only size changes.
        /// </summary>
        public static string CompareCollectionsSizeWithShapshot(bool ignoreCreatedDestroyed = false, bool orderByName = false, int limit = -1)
        {
            var list = new List<KeyValuePair<WeakReferenceInfo, KeyValuePair<int, int>>>(Collections.Count);
            lock (Collections)
            {
                var deads = new List<WeakReferenceInfo>();
                foreach (var col in Collections)
                {
                    // Dead entries are gathered but not removed from Collections here; they are
                    // only used by the second pass to detect collections that vanished.
                    if (!col.Ref.IsAlive)
                        deads.Add(col);
                    else
                    {
                        int shapshot;
                        if (!CollectionsShapshot.TryGetValue(col, out shapshot))
                        {
                            if (ignoreCreatedDestroyed)
                                continue;
                            // With -1 as the stored value, a new collection holding 4 items
                            // becomes [-1, 4], a delta of 5 in the default ordering.
                            shapshot = -1;
                        }
                        // A collection with the same size as at DoShapshot time is omitted.
                        if (shapshot != col.CollectionCount)
                            list.Add(new KeyValuePair<WeakReferenceInfo, KeyValuePair<int, int>>(col,
                                new KeyValuePair<int, int>(shapshot, col.CollectionCount)));
                    }
                }
                if (!ignoreCreatedDestroyed)
                    foreach (var shapshot in CollectionsShapshot)
                    {
                        // Contains uses reference equality, so a stored entry is skipped only when
                        // the same WeakReferenceInfo is still registered and alive; otherwise it
                        // is listed with current size -1.
                        if (Collections.Contains(shapshot.Key) && !deads.Contains(shapshot.Key)) continue;
                        list.Add(new KeyValuePair<WeakReferenceInfo, KeyValuePair<int, int>>(shapshot.Key,
                                new KeyValuePair<int, int>(shapshot.Value, -1)));
                    }
            }
            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    // The -1 markers take part in the delta, so a vanished collection of 3 items
                    // ([3, -1]) ranks with delta -4.
                    var t0 = p1.Value.Value - p1.Value.Key;
                    var t = -t0.CompareTo(p2.Value.Value - p2.Value.Key);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });


            var sb = new StringBuilder();
            sb.Append("CompareCollectionsSizeWithShapshot ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                sb.Append(pair.Key.Name).Append(" - ").AppendLine(pair.Value.ToString());
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;
        }

        /// <summary>
        /// Sums element counts per generic argument type over all live registered collections and
        /// over the stored copy, then lists types whose totals differ as [stored, current].
        /// </summary>
        public static string CompareTotalObjectCountInCollectionsWithShapshot(bool orderByName = false, int limit = -1)
        {
            var totals = new Dictionary<Type, int>();

            lock (Collections)
            {
                foreach (var col in Collections)
                {
                    // Dead entries contribute nothing, and a target collected after this check
                    // still counts 0 through CollectionCount.
                    if (!col.Ref.IsAlive) continue;
                    // Each generic argument receives the collection's whole count: a live
                    // Dictionary<string, int> with 3 entries adds 3 to string and 3 to int, while
                    // a non-generic collection adds to no type.
                    foreach (var dt in col.DataType.GetGenericArguments())
                    {
                        int v;
                        totals.TryGetValue(dt, out v);
                        totals[dt] = v + col.CollectionCount;
                    }
                }
            }

            var shTotals = new Dictionary<Type, int>();
            // Reads the stored copy without a lock; it is only replaced, never modified, by
            // DoShapshot.
            foreach (var col in CollectionsShapshot)
            {
                foreach (var dt in col.Key.DataType.GetGenericArguments())
                {
                    int v;
                    shTotals.TryGetValue(dt, out v);
                    shTotals[dt] = v + col.Value;
                }
            }

            // Types seen only in the stored copy are added with a current total of 0, so a type
            // whose collections all disappeared is still reported, e.g. [12, 0].
            foreach (var shTotal in shTotals)
            {
                if (!totals.ContainsKey(shTotal.Key))
                    totals.Add(shTotal.Key, 0);
            }

            var list = new List<KeyValuePair<Type, KeyValuePair<int, int>>>(totals.Count);

            foreach (var total in totals)
            {
                int shapshot;
                shTotals.TryGetValue(total.Key, out shapshot);
                if (shapshot != total.Value)
                    list.Add(new KeyValuePair<Type, KeyValuePair<int, int>>(total.Key,
                        new KeyValuePair<int, int>(shapshot, total.Value)));
            }

            if (orderByName)
                list.Sort((p1, p2) => p1.Key.Name.CompareTo(p2.Key.Name));
            else
                list.Sort((p1, p2) =>
                {
                    var t0 = p1.Value.Value - p1.Value.Key;
                    var t = -t0.CompareTo(p2.Value.Value - p2.Value.Key);
                    return t == 0 ? p1.Key.Name.CompareTo(p2.Key.Name) : t;
                });

            var sb = new StringBuilder();
            sb.Append("CompareTotalObjectCountInCollectionsWithShapshot ").Append(list.Count).AppendLine(":");
            int i = 0;
            foreach (var pair in list)
            {
                sb.Append(pair.Key).Append(" - ").AppendLine(pair.Value.ToString());
                i++; if (limit != -1 && i >= limit) break;
            }
            return sb.ToString(); ;
        }
        #endregion

        /// <summary>
        /// Records a weakly held collection together with where it was registered, so reports can
        /// name its origin after the object itself is gone.
        /// </summary>
        public class WeakReferenceInfo
        {
            /// <summary>
            /// Index of the stack frame used for Name, counted from the constructor's own frame at
            /// index 0.
            /// </summary>
            private const int FrameDepth = 3;

            /// <summary>
            /// The target must implement ICollection. Callers check IsAlive before reading this; a
            /// target collected since then counts 0.
            /// </summary>
            public int CollectionCount { get { var target = (System.Collections.ICollection)Ref.Target; return target == null ? 0 : target.Count; } }
            /// <summary>
            /// Set once in the constructor; reading IsAlive and then Target can give different
            /// answers if a collection runs in between.
            /// </summary>
            public System.WeakReference Ref { get; private set; }
            public StackTrace StackTrace { get; private set; }
            public string Name { get; private set; }
            public Type DataType { get; private set; }

            /// <summary>
            /// Captures the stack before wrapping the target, so Name and StackTrace describe the
            /// caller chain of the registration.
            /// </summary>
            public WeakReferenceInfo(object target)
            {
                if (target == null) throw new ArgumentNullException("target");
                StackTrace = new StackTrace();
                DataType = target.GetType();
                Ref = new WeakReference(target);
                // Takes frame 3 if the stack is that deep, else the deepest lower index present;
                // when reached through AddWeakObject, frame 1 is AddWeakObject and frame 3 is the
                // caller of the method that called it.
                for (int i = FrameDepth; i >= 0; i--)
                {
                    var frame = StackTrace.GetFrame(i);
                    if (frame != null)
                    {
                        var m = frame.GetMethod();
                        // Name has the form DeclaringType.Method.TargetType, built from that
                        // frame's method and the runtime type of the target.
                        Name = m.DeclaringType + "." + m.Name + "." + target.GetType();
                        return;
                    }
                }
                // Reached only if no frame at index 3 down to 0 exists.
                Name = "null";
            }
        }

        /// <summary>
        /// The returned entry must be kept by the caller, since RemoveWeakObject finds it by
        /// reference and a second WeakReferenceInfo for the same target would not match.
        /// </summary>
        public static WeakReferenceInfo AddWeakObject(object target)
        {
            WeakReferenceInfo info = new WeakReferenceInfo(target);
            lock (Collections)
            {
                Collections.Add(info);
            }
            return info;
        }

        /// <summary>
        /// Removes one registration and passes whether it was found to Assert.TestStrong, with the
        /// entry's Name in the message.
        /// </summary>
        public static void RemoveWeakObject(WeakReferenceInfo wref)
        {
            if (wref == null) throw new ArgumentNullException("wref");
            bool removed;
            lock (Collections)
            {
                removed = Collections.Remove(wref);
            }
            Assert.TestStrong(removed, "WeakReferenceInfo is missed " + wref.Name);
        }

        /// <summary>
        /// Identifies a counted call site by the frame selected as in WeakReferenceInfo and by the
        /// runtime type of the target.
        /// </summary>
        public class PointerInfo
        {
            private const int FrameDepth = 3;

            public StackTrace StackTrace { get; private set; }
            public string Name { get; private set; }
            public Type DataType { get; private set; }

            /// <summary>
            /// The target's type must be generic because Name uses its first generic argument; a
            /// non-generic target throws at that index, and a null target throws at GetType.
            /// </summary>
            public PointerInfo(object target)
            {
                StackTrace = new StackTrace();
                DataType = target.GetType();

                for (int i = FrameDepth; i >= 0; i--)
                {
                    var frame = StackTrace.GetFrame(i);
                    if (frame != null)
                    {
                        var m = frame.GetMethod();
                        // Unlike WeakReferenceInfo, Name ends with the first generic argument,
                        // e.g. a List<int> target gives a Name ending in System.Int32.
                        Name = m.DeclaringType + "." + m.Name + "." + target.GetType().GetGenericArguments()[0];
                        return;
                    }
                }
                Name = "null";
            }

            /// <summary>
            /// Delegates to the == operator after the type check, so two separately built
            /// PointerInfo objects are equal when DataType and Name match.
            /// </summary>
            public override bool Equals(object other)
            {
                var otherinfo = other as PointerInfo;
                if ((object)otherinfo == null) return false;
                return this == otherinfo;
            }

            /// <summary>
            /// Hashes Name only; objects equal under == share Name, so they land in the same
            /// bucket.
            /// </summary>
            public override int GetHashCode()
            {
                return Name.GetHashCode();
            }

            public static bool operator ==(PointerInfo a, PointerInfo b)
            {
                // Both operands are dereferenced, so comparing with a null PointerInfo through ==
                // throws rather than returning false; Equals screens out null first.
                return a.DataType == b.DataType && a.Name == b.Name;
            }

            public static bool operator !=(PointerInfo a, PointerInfo b)
            {
                return !(a == b);
            }
        }

        /// <summary>
        /// Builds a fresh PointerInfo and increments the entry it equals, creating it at 1 if
        /// absent; the returned object is what DecPointer needs, though any equal PointerInfo would
        /// find the same entry.
        /// </summary>
        public static PointerInfo IncPointer(object target)
        {
            PointerInfo info = new PointerInfo(target);
            lock (PointerCounter)
            {
                int count;
                // TryGetValue leaves count at 0 when the key is missing, so the first call stores
                // 1.
                PointerCounter.TryGetValue(info, out count);
                PointerCounter[info] = ++count;
            }
            return info;
        }

        /// <summary>
        /// Uses the indexer, so a PointerInfo never passed through IncPointer (or an equal one)
        /// throws KeyNotFoundException; counts can go below zero if decremented more often than
        /// incremented.
        /// </summary>
        public static void DecPointer(PointerInfo pi)
        {
            lock (PointerCounter)
            {
                var count = PointerCounter[pi];
                PointerCounter[pi] = --count;
            }
        }

        /// <summary>
        /// Each instance adds one to its type's count when built and removes it when its finalizer
        /// runs, so a count only falls after garbage collection has finalized the Link.
        /// </summary>
        public class Link
        {
            Type m_type;
            public Link(Type type)
            {
                m_type = type;
                lock (TypeCounter)
                {
                    int count;
                    TypeCounter.TryGetValue(m_type, out count);
                    TypeCounter[m_type] = ++count;
                }
            }

            /// <summary>
            /// Runs on the finalizer thread, which is why it takes the same lock as the
            /// constructor; the key always exists because the constructor added it.
            /// </summary>
            ~Link()
            {
                lock (TypeCounter)
                {
                    var count = TypeCounter[m_type];
                    TypeCounter[m_type] = --count;
                }
            }
        }

        /// <summary>
        /// Calls to this method are dropped at compile time in callers built without
        /// ENABLE_METHOD_COUNTER, so MethodCounter stays empty in such builds.
        /// </summary>
        [Conditional("ENABLE_METHOD_COUNTER")]
        public static void IncMethodInfo(MethodInfo methodInfo)
        {
            lock (MethodCounter)
            {
                int count;
                MethodCounter.TryGetValue(methodInfo, out count);
                MethodCounter[methodInfo] = ++count;
            }
        }

        [Conditional("ENABLE_METHOD_COUNTER")]
        public static void IncMethodInfo(Delegate delegat)
        {
            if (delegat == null) return;
            lock (MethodCounter)
            {
                foreach (var d in delegat.GetInvocationList())
                {
                    int count;
                    MethodCounter.TryGetValue(d.Method, out count);
                    MethodCounter[d.Method] = ++count;
                }
            }
        }

        /// <summary>
        /// A method never counted starts from 0, so decrementing it stores -1.
        /// </summary>
        [Conditional("ENABLE_METHOD_COUNTER")]
        public static void DecMethodInfo(MethodInfo methodInfo)
        {
            lock (MethodCounter)
            {
                int count;
                MethodCounter.TryGetValue(methodInfo, out count);
                MethodCounter[methodInfo] = --count;
            }
        }

        //существующие делегаты из будущего вычитать нельзя
        [Conditional("ENABLE_METHOD_COUNTER")]
        public static void DecMethodInfo(Delegate delegat, Delegate[] existDelegates)
        {
            if (delegat == null) return;
            lock (MethodCounter)
            {
                Delegate[] ds = delegat.GetInvocationList();
                for (int i = 0; i < ds.Length; i++)
                {
                    Delegate d = ds[i];
                    // Delegate == compares by target and method, so an equal but separately
                    // created delegate in existDelegates also counts as found.
                    if (existDelegates != null && Array.FindIndex(existDelegates, (d_)=> d_ == d) < 0) continue;
                    int count;
                    MethodCounter.TryGetValue(d.Method, out count);
                    MethodCounter[d.Method] = --count;
                }
            }
        }

        /// <summary>
        /// The copy is taken under the lock so later changes to the live counter do not alter it.
        /// </summary>
        public static Dictionary<PointerInfo, int> GetPointerCounterCopy()
        {
            lock (PointerCounter)
            {
                return new Dictionary<PointerInfo, int>(PointerCounter);
            }
        }

        public static Dictionary<Type, int> GetTypeCounterCopy()
        {
            lock (TypeCounter)
            {
                return new Dictionary<Type, int>(TypeCounter);
            }
        }

        public static Dictionary<MethodInfo, int> GetMethodCounterCopy()
        {
            lock (MethodCounter)
            {
                return new Dictionary<MethodInfo, int>(MethodCounter);
            }
        }

        /// <summary>
        /// Only live entries are copied, each with its element count at this moment; dead ones are
        /// counted and reported by a single warning but stay in Collections.
        /// </summary>
        public static Dictionary<WeakReferenceInfo, int> GetCollectionsCopy()
        {
            Dictionary<WeakReferenceInfo, int> result = new Dictionary<WeakReferenceInfo, int>(Collections.Count);
            int deadsCount = 0;
            lock (Collections)
            {
                foreach (var col in Collections)
                {
                    if (!col.Ref.IsAlive)
                    {
                        deadsCount++;
                        continue;
                    }
                    result.Add(col, col.CollectionCount);
                }
                if (deadsCount > 0)
                    Logger.LogWarning("StaticReferencesAnalizer", "Collections has the Deads WeakReferenceInfo " + deadsCount + " from " + Collections.Count + "! ignored.");
                return result;
            }
        }

        /// <summary>
        /// The four copies are taken one after another, each under its own lock, so they do not
        /// form one atomic picture if counters change between steps.
        /// </summary>
        public static void DoShapshot()
        {
            PointerCounterShapshot = GetPointerCounterCopy();
            TypeCounterShapshot = GetTypeCounterCopy();
            MethodCounterShapshot = GetMethodCounterCopy();
            CollectionsShapshot = GetCollectionsCopy();
        }
    }
}
