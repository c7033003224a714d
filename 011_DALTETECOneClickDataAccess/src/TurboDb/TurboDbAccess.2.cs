using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DALTETEC.OneClick.Contracts.TurboDb;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.DataAccess.TurboDb
{
  /// <summary>
  /// Bietet Zugriff auf die mit dem TurboDbContext angelegte Tabelle
  /// </summary>
  public class TurboDbAccess
  {
      /// <summary>
      /// Holt alle Datensätze.
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <returns>Modell.</returns>
      public static IEnumerable<T> Get<T>() where T : class, new()
      {
          // Each call opens its own context and disposes it, so no cursor state carries over
          // between calls.
          using (var context = new TurboDbContext<T>())
          {
              // GetAll materialises its list before the context is disposed, and gives an empty
              // list on error.
              return context.GetAll();
          }
      }

      /// <summary>
      /// Holt den Datensatz anhand der übergebenen Schlüssel.
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="guid">Der Schlüssel.</param>
      /// <returns>Das gesuchte Modell oder "null" wenn nicht gefunden.</returns>
      public static T GetById<T>(int guid) where T : class, new()
      {
          // Null is returned when no record has this key or when the read fails.
          using (var context = new TurboDbContext<T>())
          {
              return context.Get(guid);
          }
      }

      /// <summary>
      /// Fügt das Modell x zur Datenbank hinzu.
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="obj">Struktur für die Datenbank.</param>
      /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
      public static bool Add<T>(T obj) where T : class, new()
      {
          using (var context = new TurboDbContext<T>())
          {
              // Failures are logged inside the context and reported only as false.
              return context.Create(obj);
          }
      }

      /// <summary>
      /// Ändert die Datenbank anhand der Struktur (Modell x).
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="obj">Die Struktur - Primärschlüssel muss gesetzt sein.</param>
      /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
      public static bool Update<T>(T obj) where T : class, new()
      {
          using (var context = new TurboDbContext<T>())
          {
              // True also when no record with the key exists, because Update posts nothing then
              // and still succeeds.
              return context.Update(obj);
          }
      }

      /// <summary>
      /// Löscht den Datensatz in der Datenbank.
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="obj">Der Primärschlüssel muss gesetzt sein.</param>
      /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
      public static bool Delete<T>(T obj) where T : class, new()
      {
          using (var context = new TurboDbContext<T>())
          {
              // Context.Delete always returns true, even when no record has the key.
              return context.Delete(obj);
          }
      }
  }
}
