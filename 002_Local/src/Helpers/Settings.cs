/*
 * Persists app state as key–value pairs through the Plugin.Settings cross-platform store, with one
 * static property per entry. Each getter calls GetValueOrDefault with a fixed key and a per-type
 * fallback, and each setter writes with AddOrUpdateValue under the same key. Nothing is cached
 * here, so every read and write goes straight to the store, and a value set in one place is seen
 * at the next read anywhere. The key strings are what the store holds, so changing one makes
 * earlier saved data unreachable under the new name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Plugin.Settings.Abstractions;

namespace Local.Helpers{
   public static class Settings{
      /// <summary>
      /// Fetched again on every access rather than kept in a field, so each property works against
      /// whatever CrossSettings.Current returns at that moment.
      /// </summary>
      private static ISettings AppSettings{
         get{ return Plugin.Settings.CrossSettings.Current; }
      }

   #region Setting Constants
      /// <summary>
      /// String entries fall back to an empty string, so callers cannot tell a key that was never
      /// written from one that was saved as empty.
      /// </summary>
      public static string BlockList{
         get{ return AppSettings.GetValueOrDefault( "BlockList", "" ); }
         set{ AppSettings.AddOrUpdateValue( "BlockList", value ); }
      }
   
      /// <summary>
      /// ChatHashtable0, ChatHashtable1 and ChatHashtableI are three separate keys, and nothing in
      /// this class keeps them consistent with one another; callers that write one must keep the
      /// others in step.
      /// </summary>
      public static string ChatHashtable0{
         get{ return AppSettings.GetValueOrDefault( "ChatHashtable0", "" ); }
         set{ AppSettings.AddOrUpdateValue( "ChatHashtable0", value ); }
      }

      public static string ChatHashtable1{
         get{ return AppSettings.GetValueOrDefault( "ChatHashtable1", "" ); }
         set{ AppSettings.AddOrUpdateValue( "ChatHashtable1", value ); }
      }

      public static int ChatHashtableI{
         get{ return AppSettings.GetValueOrDefault( "ChatHashtableI", 0 ); }
         set{ AppSettings.AddOrUpdateValue( "ChatHashtableI", value ); }
      }

      /// <summary>
      /// Integer counters fall back to 0 when unset, so code that increments them can read, add one
      /// and write back without a first-run check.
      /// </summary>
      public static int ConnectionCountTry{
         get{ return AppSettings.GetValueOrDefault( "ConnectionCountTry", 0 ); }
         set{ AppSettings.AddOrUpdateValue( "ConnectionCountTry", value ); }
      }

      public static int ConnectionCountFail{
         get{ return AppSettings.GetValueOrDefault( "ConnectionCountFail", 0 ); }
         set{ AppSettings.AddOrUpdateValue( "ConnectionCountFail", value ); }
      }

      public static string ContactList{
         get{ return AppSettings.GetValueOrDefault( "ContactList", "" ); }
         set{ AppSettings.AddOrUpdateValue( "ContactList", value ); }
      }

      public static string Cookie{
         get{ return AppSettings.GetValueOrDefault( "Cookie", "" ); }
         set{ AppSettings.AddOrUpdateValue( "Cookie", value ); }
      }

      public static int CrashCount{
         get{ return AppSettings.GetValueOrDefault( "CrashCount", 0 ); }
         set{ AppSettings.AddOrUpdateValue( "CrashCount", value ); }
      }

      /// <summary>
      /// The fallback is evaluated at each read, so until a value is written this returns the
      /// current UTC time and differs between two reads; an unset entry cannot be told apart from
      /// one written just now.
      /// </summary>
      public static DateTime EventListGetDate{
         get{ return AppSettings.GetValueOrDefault( "EventListGetDate", DateTime.UtcNow ); }
         set{ AppSettings.AddOrUpdateValue( "EventListGetDate", value ); }
      }

      public static bool HeartBegF{
         get{ return AppSettings.GetValueOrDefault( "HeartBegF", false ); }
         set{ AppSettings.AddOrUpdateValue( "HeartBegF", value ); }
      }

      public static int InfoSwipe{
         get{ return AppSettings.GetValueOrDefault( "InfoSwipe", 0 ); }
         set{ AppSettings.AddOrUpdateValue( "InfoSwipe", value ); }
      }

      /// <summary>
      /// Unlike the other dates, this falls back to DateTime.MinValue, so a comparison against
      /// MinValue shows the entry has never been written.
      /// </summary>
      public static DateTime InstallDate{
         get{ return AppSettings.GetValueOrDefault( "InstallDate", DateTime.MinValue ); }
         set{ AppSettings.AddOrUpdateValue( "InstallDate", value ); }
      }

      public static int InternetSpeed{
         get{ return AppSettings.GetValueOrDefault( "InternetSpeed", 0 ); }
         set{ AppSettings.AddOrUpdateValue( "InternetSpeed", value ); }
      }

      /// <summary>
      /// The Intro flags fall back to true, so they read true on a fresh install until something
      /// writes false.
      /// </summary>
      public static bool IntroLocal{
         get{ return AppSettings.GetValueOrDefault( "IntroLocal", true ); }
         set{ AppSettings.AddOrUpdateValue( "IntroLocal", value ); }
      }

      public static bool IntroNoteH{
         get{ return AppSettings.GetValueOrDefault( "IntroNoteH", true ); }
         set{ AppSettings.AddOrUpdateValue( "IntroNoteH", value ); }
      }

      public static bool IntroNoteL{
         get{ return AppSettings.GetValueOrDefault( "IntroNoteL", true ); }
         set{ AppSettings.AddOrUpdateValue( "IntroNoteL", value ); }
      }

      public static bool IntroNoteN{
         get{ return AppSettings.GetValueOrDefault( "IntroNoteN", true ); }
         set{ AppSettings.AddOrUpdateValue( "IntroNoteN", value ); }
      }

      public static bool IntroQa{
         get{ return AppSettings.GetValueOrDefault( "IntroQa", true ); }
         set{ AppSettings.AddOrUpdateValue( "IntroQa", value ); }
      }

      /// <summary>
      /// Same three-key layout as the ChatHashtable entries, with two string slots and an integer,
      /// each stored and read independently.
      /// </summary>
      public static string LikeHashSet0{
         get{ return AppSettings.GetValueOrDefault( "LikeHashSet0", "" ); }
         set{ AppSettings.AddOrUpdateValue( "LikeHashSet0", value ); }
      }

      public static string LikeHashSet1{
         get{ return AppSettings.GetValueOrDefault( "LikeHashSet1", "" ); }
         set{ AppSettings.AddOrUpdateValue( "LikeHashSet1", value ); }
      }

      public static int LikeHashSetI{
         get{ return AppSettings.GetValueOrDefault( "LikeHashSetI", 0 ); }
         set{ AppSettings.AddOrUpdateValue( "LikeHashSetI", value ); }
      }

      /// <summary>
      /// Shares the moving UtcNow fallback of EventListGetDate, so an unset entry reads as the
      /// current time.
      /// </summary>
      public static DateTime NoteListGetDate{
         get{ return AppSettings.GetValueOrDefault( "NoteListGetDate", DateTime.UtcNow ); }
         set{ AppSettings.AddOrUpdateValue( "NoteListGetDate", value ); }
      }

      public static string Password{
         get{ return AppSettings.GetValueOrDefault( "Password", "" ); }
         set{ AppSettings.AddOrUpdateValue( "Password", value ); }
      }

      public static string PhoneVerifiedUserId{
         get{ return AppSettings.GetValueOrDefault( "PhoneVerifiedUserId", "" ); }
         set{ AppSettings.AddOrUpdateValue( "PhoneVerifiedUserId", value ); }
      }

      public static string PlaceList{
         get{ return AppSettings.GetValueOrDefault( "PlaceList", "" ); }
         set{ AppSettings.AddOrUpdateValue( "PlaceList", value ); }
      }

      public static bool TaglineF{
         get{ return AppSettings.GetValueOrDefault( "TaglineF", false ); }
         set{ AppSettings.AddOrUpdateValue( "TaglineF", value ); }
      }

      public static string User0{
         get{ return AppSettings.GetValueOrDefault( "User0", "" ); }
         set{ AppSettings.AddOrUpdateValue( "User0", value ); }
      }

      public static string UserId{
         get{ return AppSettings.GetValueOrDefault( "UserId", "" ); }
         set{ AppSettings.AddOrUpdateValue( "UserId", value ); }
      }

   #endregion
   }
}
