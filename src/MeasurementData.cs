using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json.Serialization;

namespace AtDataModel;

/// <summary>
/// Показание счетчика
/// </summary>
public partial class MeasurementData : ObservableObject
{

  /// <summary>
  /// Для справки: физическая природа данных: Активная энергия, Реактивная энергия, Напряжение, Ток, Мощность...
  /// Данные правильным следует считать только, если они помечены тегом Правильные/Прочитанные
  /// </summary>
  [ObservableProperty]
  [property: JsonPropertyName("physType")]
  private PhysType _physType = PhysType.Empty;

  /// <summary>
  /// Может отсутствовать, например для адресов самонастройки (например TС 071 в ПСЧЕ ЕДМТ-3 (чтение будет без фиксации даты/времени или см модуль DataAnalyze)
  /// </summary>
  [ObservableProperty]
  [property: JsonPropertyName("fixDt")]
  private DateTimeOffset? _fixDt;

  /// <summary>
  /// Теги, в которых содержится состояние данных. Могут меняться по мере обработки полем данных:
  /// 
  /// При чтении из экземпляра прибора:
  ///  Ok = Кадр не содержит ошибок разбора
  ///  NotRead = Кадр не прочитан по причине неисправности связи, в этом случае в свойстве Error должен содержаться текст ошибки
  ///  ReadFromDevice = прочитано из прибора
  ///
  /// При анализе флагов: DataAnalyzeUnit.UpdateFlags
  ///  Reset0000 = Сброс суточных показаний, например, можно найти в счетчиках ЕЕ 700. Нужно перемотать историю назад на 24 часа назад или устанавливать отрицательные приращения при сравнении значений.
  ///  InvalidFixTime = Ошибочная дата-время записи, каких то значений в кадре по ходу разбора данных, требуется недоопределить прочитанный кадр Fixed=null после чтения из прибора, чтобы правильно судить по полю записи в срезе Data слепка прочитанных данных
  ///  DataCorrected = Данные откорректированы в приборе
  /// </summary>
  [ObservableProperty]
  [property: JsonPropertyName("tags")]
  private Dictionary<string, DataTag> _tags = [];

  /// <summary>
  /// Unlike Tags, whose dictionary can change in place without any notice, Status is always
  /// replaced whole. Each assignment through the generated Status property raises PropertyChanged,
  /// but assigning an equal value raises nothing.
  /// </summary>
  [ObservableProperty]
  [property: JsonPropertyName("status")]
  private MeasurementStatus _status;

  /// <summary>
  /// Округление или модуль по типу данных выполняется обработчиком данных через свойство PhysType
  /// </summary>
  [ObservableProperty]
  [property: JsonPropertyName("value")]
  private double? _value;
}
