/*
 * Holds shared UI state and reports each device or culture change first to the injected event hub,
 * if any, then as PropertyChanged. Apply copies another instance's settable properties through
 * these same setters.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Globalization;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using AtDataModel.Events;

namespace AtDataModel;


public class AtApplicationState : ObservableObject
{
   public AtApplicationState()
   {
   }

   /// <summary>
   /// Dependency injection uses this overload; with the parameterless constructor, _eventHub stays
   /// null and no hub events are sent.
   /// </summary>
   [ActivatorUtilitiesConstructor]
   public AtApplicationState(IAtEventHub eventHub)
   {
      _eventHub = eventHub;
   }

   private readonly IAtEventHub? _eventHub;

   public  AtTabKind TabKind { get; set; }

   private AtNetDevice? _selectedDevice;
   public  AtNetDevice? SelectedDevice
   {
      get => _selectedDevice;
      set
      {
         var oldValue = _selectedDevice;

         // Compares references, so an equal but distinct device still counts as a change and is
         // announced with its old and new values.
         if (!ReferenceEquals(oldValue, value))
         {
            _selectedDevice = value;
            _eventHub?.Emit(this, new SelectedDeviceChangedEvent(oldValue, value));
            OnPropertyChanged(nameof(SelectedDevice));
         }
      }
   }

   private static readonly CultureInfo DefaultCulture = new CultureInfo("ru-RU");

   private CultureInfo? _culture = DefaultCulture;
   /// <summary> Текущая культура интерфейса (если null – используется культура по умолчанию) </summary>
   public  CultureInfo? CultureInfo
   {
      get => _culture;
      set
      {
         // A null value never counts as unchanged, so setting null again repeats the thread update
         // and both notifications.
         if (value?.Equals(_culture) == true) return;

         _culture = value;

         // смена культуры UI-потока
         Thread.CurrentThread.CurrentUICulture = _culture ?? DefaultCulture;
         _eventHub?.Emit(this, new CultureChangedEvent(_culture));   // рассылка события для всех VM/контроллов

         OnPropertyChanged(nameof(CultureInfo));
      }
   }

   /// <summary>
   /// Reflects over this instance's runtime type, so other must expose the same properties; each
   /// value goes through its setter and may fire events.
   /// </summary>
   public void Apply(AtApplicationState other)
   {
      foreach (var prop in GetType().GetProperties())
      {
         if (prop.CanRead && prop.CanWrite)
         {
            var value = prop.GetValue(other);
            prop.SetValue(this, value);
         }
      }
   }
}
