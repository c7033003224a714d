/*
 * Static wrappers for TurboDbContext. Each creates a context for T, makes exactly one call on it
 * and disposes it, so no context or state is shared between calls and every operation opens its
 * own context. Get and GetById return what the context methods return. Add, Update and Delete hand
 * back the context's boolean result unchanged.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.DataAccess.TurboDb
{
    public class TurboDbAccess
    {
        public static IEnumerable<T> Get<T>() where T : class, new()
        {
            using (var context = new TurboDbContext<T>())
            {
                return context.GetAll();
            }
        }

        public static T GetById<T>(int guid) where T : class, new()
        {
            using (var context = new TurboDbContext<T>())
            {
                return context.Get(guid);
            }
        }

        public static bool Add<T>(T obj) where T : class, new()
        {
            using (var context = new TurboDbContext<T>())
            {
                return context.Create(obj);
            }
        }

        public static bool Update<T>(T obj) where T : class, new()
        {
            using (var context = new TurboDbContext<T>())
            {
                return context.Update(obj);
            }
        }

        public static bool Delete<T>(T obj) where T : class, new()
        {
            using (var context = new TurboDbContext<T>())
            {
                return context.Delete(obj);
            }
        }
    }
}
