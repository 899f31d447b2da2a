namespace Library
{
    public interface IProperty<T> : IReadable<T>, IWriteable<T>
    {
        /// <summary>
        /// Readable and writeable through one reference.
        /// </summary>
        new T Value { get; set; }
    }
}
