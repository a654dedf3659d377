using System.Collections.Generic;

namespace EnhancedNotes
{
    /// <summary>
    /// A user a task can be assigned to.
    /// </summary>
    public class GPUser
    {
        public GPUser(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// The name, as the assignee list shows it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A security role: a task assigned to it goes to each of its members.
    /// </summary>
    public class GPUserClass : GPUser
    {
        public GPUserClass(string id, string name)
            : base(id, name)
        {
            Users = new List<GPUser>();
        }

        public List<GPUser> Users { get; private set; }
    }
}
