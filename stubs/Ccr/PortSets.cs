// Stands in for the CCR (Concurrency and Coordination Runtime) library: the port sets PortSet<T0,T1> and
// PortSet<T0..T4> .. PortSet<T0..T13> except PortSet<T0..T8> (the arities the project uses).
// Generated text: one class per arity, each a Port<Ti> per type argument; of the Post overloads and
// implicit conversions only those that are called.
using System.Collections.Generic;

namespace Microsoft.Ccr.Core
{
    public class PortSet<T0, T1> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();

        public PortSet() { }

        public Port<T0> P0 { get { return p0; } }
        public Port<T1> P1 { get { return p1; } }

        public void Post(T0 item) { p0.Post(item); }
        public void Post(T1 item) { p1.Post(item); }

        public static implicit operator Port<T0>(PortSet<T0, T1> portSet) { return portSet == null ? null : portSet.p0; }
        public static implicit operator Port<T1>(PortSet<T0, T1> portSet) { return portSet == null ? null : portSet.p1; }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// No P0 to P4 properties and no implicit conversions to Port&lt;Ti&gt; here, unlike the CCR's
    /// PortSet, which has both for each type argument.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();

        public PortSet() { }

        public void Post(T0 item) { p0.Post(item); }
        public void Post(T1 item) { p1.Post(item); }
        public void Post(T2 item) { p2.Post(item); }
        public void Post(T3 item) { p3.Post(item); }
        public void Post(T4 item) { p4.Post(item); }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// No P0 to P5 properties and no implicit conversions to Port&lt;Ti&gt; here, unlike the CCR's
    /// PortSet, which has both for each type argument.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();

        public PortSet() { }

        public void Post(T0 item) { p0.Post(item); }
        public void Post(T1 item) { p1.Post(item); }
        public void Post(T2 item) { p2.Post(item); }
        public void Post(T3 item) { p3.Post(item); }
        public void Post(T4 item) { p4.Post(item); }
        public void Post(T5 item) { p5.Post(item); }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// No Post overloads, P0 to P6 properties or implicit conversions here, unlike the CCR's
    /// PortSet, which has all three for each type argument; items reach these ports only through
    /// PostUnknownType or TryPostUnknownType.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5, T6> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();
        private readonly Port<T6> p6 = new Port<T6>();

        public PortSet() { }



        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5, p6 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// Like the seven-argument set, no Post overloads, P0 to P7 properties or implicit conversions
    /// here, unlike the CCR's PortSet; only PostUnknownType or TryPostUnknownType can fill these
    /// ports.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();
        private readonly Port<T6> p6 = new Port<T6>();
        private readonly Port<T7> p7 = new Port<T7>();

        public PortSet() { }



        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5, p6, p7 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// Only T4, T5 and T7 to T9 get a Post overload and only T7 to T9 an implicit conversion, with
    /// no P0 to P9 properties, unlike the CCR's PortSet, which has all of these for every type
    /// argument.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();
        private readonly Port<T6> p6 = new Port<T6>();
        private readonly Port<T7> p7 = new Port<T7>();
        private readonly Port<T8> p8 = new Port<T8>();
        private readonly Port<T9> p9 = new Port<T9>();

        public PortSet() { }

        public void Post(T4 item) { p4.Post(item); }
        public void Post(T5 item) { p5.Post(item); }
        public void Post(T7 item) { p7.Post(item); }
        public void Post(T8 item) { p8.Post(item); }
        public void Post(T9 item) { p9.Post(item); }

        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> portSet) { return portSet == null ? null : portSet.p7; }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> portSet) { return portSet == null ? null : portSet.p8; }
        public static implicit operator Port<T9>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> portSet) { return portSet == null ? null : portSet.p9; }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// Only T3, T5 and T7 to T10 get a Post overload and only T7, T8 and T10 an implicit
    /// conversion, with no P0 to P10 properties, unlike the CCR's PortSet, which has all of these
    /// for every type argument.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();
        private readonly Port<T6> p6 = new Port<T6>();
        private readonly Port<T7> p7 = new Port<T7>();
        private readonly Port<T8> p8 = new Port<T8>();
        private readonly Port<T9> p9 = new Port<T9>();
        private readonly Port<T10> p10 = new Port<T10>();

        public PortSet() { }

        public void Post(T3 item) { p3.Post(item); }
        public void Post(T5 item) { p5.Post(item); }
        public void Post(T7 item) { p7.Post(item); }
        public void Post(T8 item) { p8.Post(item); }
        public void Post(T9 item) { p9.Post(item); }
        public void Post(T10 item) { p10.Post(item); }

        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> portSet) { return portSet == null ? null : portSet.p7; }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> portSet) { return portSet == null ? null : portSet.p8; }
        public static implicit operator Port<T10>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> portSet) { return portSet == null ? null : portSet.p10; }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// Every type argument gets a Post overload, but only T7 to T11 an implicit conversion and none
    /// a P0 to P11 property, unlike the CCR's PortSet, which has both for every type argument.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();
        private readonly Port<T6> p6 = new Port<T6>();
        private readonly Port<T7> p7 = new Port<T7>();
        private readonly Port<T8> p8 = new Port<T8>();
        private readonly Port<T9> p9 = new Port<T9>();
        private readonly Port<T10> p10 = new Port<T10>();
        private readonly Port<T11> p11 = new Port<T11>();

        public PortSet() { }

        public void Post(T0 item) { p0.Post(item); }
        public void Post(T1 item) { p1.Post(item); }
        public void Post(T2 item) { p2.Post(item); }
        public void Post(T3 item) { p3.Post(item); }
        public void Post(T4 item) { p4.Post(item); }
        public void Post(T5 item) { p5.Post(item); }
        public void Post(T6 item) { p6.Post(item); }
        public void Post(T7 item) { p7.Post(item); }
        public void Post(T8 item) { p8.Post(item); }
        public void Post(T9 item) { p9.Post(item); }
        public void Post(T10 item) { p10.Post(item); }
        public void Post(T11 item) { p11.Post(item); }

        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> portSet) { return portSet == null ? null : portSet.p7; }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> portSet) { return portSet == null ? null : portSet.p8; }
        public static implicit operator Port<T9>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> portSet) { return portSet == null ? null : portSet.p9; }
        public static implicit operator Port<T10>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> portSet) { return portSet == null ? null : portSet.p10; }
        public static implicit operator Port<T11>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> portSet) { return portSet == null ? null : portSet.p11; }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// Only T4, T5 and T7 to T11 get a Post overload and only T7 to T11 an implicit conversion,
    /// with no P0 to P12 properties, unlike the CCR's PortSet, which has all of these for every
    /// type argument.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();
        private readonly Port<T6> p6 = new Port<T6>();
        private readonly Port<T7> p7 = new Port<T7>();
        private readonly Port<T8> p8 = new Port<T8>();
        private readonly Port<T9> p9 = new Port<T9>();
        private readonly Port<T10> p10 = new Port<T10>();
        private readonly Port<T11> p11 = new Port<T11>();
        private readonly Port<T12> p12 = new Port<T12>();

        public PortSet() { }

        public void Post(T4 item) { p4.Post(item); }
        public void Post(T5 item) { p5.Post(item); }
        public void Post(T7 item) { p7.Post(item); }
        public void Post(T8 item) { p8.Post(item); }
        public void Post(T9 item) { p9.Post(item); }
        public void Post(T10 item) { p10.Post(item); }
        public void Post(T11 item) { p11.Post(item); }

        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> portSet) { return portSet == null ? null : portSet.p7; }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> portSet) { return portSet == null ? null : portSet.p8; }
        public static implicit operator Port<T9>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> portSet) { return portSet == null ? null : portSet.p9; }
        public static implicit operator Port<T10>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> portSet) { return portSet == null ? null : portSet.p10; }
        public static implicit operator Port<T11>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> portSet) { return portSet == null ? null : portSet.p11; }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }

    /// <summary>
    /// Every type argument gets a Post overload, but only T7 and T8 an implicit conversion and none
    /// a P0 to P13 property, unlike the CCR's PortSet, which has both for every type argument.
    /// </summary>
    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> : IPortSet
    {
        private readonly Port<T0> p0 = new Port<T0>();
        private readonly Port<T1> p1 = new Port<T1>();
        private readonly Port<T2> p2 = new Port<T2>();
        private readonly Port<T3> p3 = new Port<T3>();
        private readonly Port<T4> p4 = new Port<T4>();
        private readonly Port<T5> p5 = new Port<T5>();
        private readonly Port<T6> p6 = new Port<T6>();
        private readonly Port<T7> p7 = new Port<T7>();
        private readonly Port<T8> p8 = new Port<T8>();
        private readonly Port<T9> p9 = new Port<T9>();
        private readonly Port<T10> p10 = new Port<T10>();
        private readonly Port<T11> p11 = new Port<T11>();
        private readonly Port<T12> p12 = new Port<T12>();
        private readonly Port<T13> p13 = new Port<T13>();

        public PortSet() { }

        public void Post(T0 item) { p0.Post(item); }
        public void Post(T1 item) { p1.Post(item); }
        public void Post(T2 item) { p2.Post(item); }
        public void Post(T3 item) { p3.Post(item); }
        public void Post(T4 item) { p4.Post(item); }
        public void Post(T5 item) { p5.Post(item); }
        public void Post(T6 item) { p6.Post(item); }
        public void Post(T7 item) { p7.Post(item); }
        public void Post(T8 item) { p8.Post(item); }
        public void Post(T9 item) { p9.Post(item); }
        public void Post(T10 item) { p10.Post(item); }
        public void Post(T11 item) { p11.Post(item); }
        public void Post(T12 item) { p12.Post(item); }
        public void Post(T13 item) { p13.Post(item); }

        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> portSet) { return portSet == null ? null : portSet.p7; }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> portSet) { return portSet == null ? null : portSet.p8; }

        public ICollection<IPort> Ports { get { return new IPort[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13 }; } }
        public void PostUnknownType(object item) { PortSetHelper.PostUnknownType(Ports, item); }
        public bool TryPostUnknownType(object item) { return PortSetHelper.TryPostUnknownType(Ports, item); }
    }
}
