/*
 * Contract for pushing items: a sink hands out disposable writers that take slices of caller
 * arrays.
 */
using System;

namespace PriteTia.Communication.Extensions {
    public interface IInputStream<T> {
        IStreamWriter<T> CreateWriter();
    }

    public interface IStreamWriter<T> : IDisposable {
        void Write(T[] buffer, int offset, int count);
    }
}
