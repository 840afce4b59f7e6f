/*
 * Adapts a MessagesDataSource to ISimpleStorage, turning stored MyEntity records into plain
 * strings on read and wrapping each string in a MyEntity on write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MvcApplication4.Interfaces;

namespace MvcApplication4
{
    public class SimpleStorageTable : ISimpleStorage
    {
        /// <summary>
        /// Created in the constructor and shared by the getter and AddMessage.
        /// </summary>
        private readonly MessagesDataSource _messagesDataSource;

        public SimpleStorageTable()
        {
            _messagesDataSource = new MessagesDataSource();
        }

        public List<string> Messages
        {
            get
            {
                // Every read queries the source again and builds a new list, so adding to the
                // returned list stores nothing.
                var result = _messagesDataSource.Select();
                var strings = new List<string>();

                foreach (var item in result)
                    strings.Add(item.Message);

                return strings;
            }
        }

        public void AddMessage(string message)
        {
            try
            {

                _messagesDataSource.AddGuestBookEntry(new MyEntity { Message = message });
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
