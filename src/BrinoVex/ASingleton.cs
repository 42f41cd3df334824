namespace BrinoVex
{
    /// <summary>
    /// A plain C# object that exists once, made (and given Init) on the first read of Ins.
    /// </summary>
    public abstract class ASingleton<T> where T : ASingleton<T>, new()
    {
        static T _ins;

        public static T Ins
        {
            get
            {
                if (_ins == null)
                {
                    _ins = new T();
                    _ins.Init();
                }
                return _ins;
            }
        }

        protected virtual void Init()
        {
        }

        /// <summary>
        /// The next read of Ins makes a new instance.
        /// </summary>
        public virtual void Destroy()
        {
            if (_ins == this)
            {
                _ins = null;
            }
        }
    }
}
