using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System;

namespace AtDataModel
{
    public class ParValue : ObservableObject
    {
        object _value;
        private bool _editable = true;
        /// <summary>
        /// Данные для подписи со стороны отправителя
        /// </summary>
        public object Value
        {
            get => _value;
            set
            {
                SetProperty(ref _value, value);
            }
        }
        /// <summary>
        /// Запрет ввода данного поля
        /// </summary>
        public bool Editable
        {
            get => _editable;
            set
            {
                SetProperty(ref _editable, value);
            }
        }
        /// <summary>
        /// Данные привязчика самой ячейки таблицы - устанавливается обработчиком редактирования - наличие значения здесь инициирует анализ возможности записи новых байтов в данные параметра
        /// </summary>
        public Editor EditorObj { get; set; }
        /// <summary>
        /// Итератор запросов изменений от кнопки с фоновым обновлением ValueUpdated и возвращением любого значения как успеха update идущего с отправителя
        /// </summary>
        public DelStateUpdated ValueUpdated;

        /// <summary>
        /// Returns false and sets a non-null message when newValue is rejected.
        /// </summary>
        public delegate bool ValidationDelegate(object newValue, [NotNullWhen(false)] out string validationError);

        public ParValue(List<ValidationDelegate> valueValidators = null)
        {
            if (valueValidators is null)
                return;
            foreach (var validationDelegate in valueValidators)
                _validators.Add(validationDelegate);
        }

        /// <summary>
        /// A HashSet, so a delegate passed twice is kept once.
        /// </summary>
        private readonly HashSet<ValidationDelegate> _validators = new();

        /// <summary>
        /// Валидаторы, клонирование которых сделано в клонировании параметра - они участвуют в выводе информации о возможности ввода информации
        /// </summary>
        public IEnumerable<ValidationDelegate> Validators => _validators;

        /// <summary>
        /// Runs every validator rather than stopping at the first failure, and collects all
        /// messages. With no validators it returns true and validationErrors stays null.
        /// </summary>
        public bool IsValid(object newValue, [NotNullWhen(false)] out List<string> validationErrors)
        {
            validationErrors = null;
            foreach (var validationDelegate in _validators)
            {
                string error;
                if (!validationDelegate(newValue, out error))
                {
                    validationErrors ??= new List<string>();
                    validationErrors.Add(error);
                }
            }
            return validationErrors is null || validationErrors.Count == 0;
        }


    }

	public partial class Parameter : ObservableObject
	{
		public string TagSymbol = "";
		/// <summary>
		/// Выполнить параметр для объекта параметра с состоянием Checked при наличии родительского объекта группы (перебор всех параметров в группе выполняется со стороны группы) - состояние Executed предотвращает повторные операции
		/// </summary>
		[ObservableProperty]
		private ParStates _state;

		public bool StateStateChangedPrevent;
		/// <summary>
		/// Skipped while the group sets states in bulk. Otherwise the group's CheckAll box is
		/// recomputed. With ParametersGrouping on and another parameter in the group, a Checked or
		/// Unchecked state then sets CheckAll, which rewrites every parameter. An Executed state
		/// does not spread.
		/// </summary>
		partial void OnStateChanged(ParStates value)
		{
			if (StateStateChangedPrevent)
				return;
			if (GroupObj is null)
				return;
			CheckGroupCheckAll();
			if (!GroupObj.ParametersGrouping)
				return;
			if (value == ParStates.Executed)
				return;
			foreach (var par in GroupObj.Parameters)
			{
				if (par == this)
					continue;
				if (value == ParStates.Checked)
				{
					GroupObj.CheckAll = true;
				}
				else
				{
					GroupObj.CheckAll = false;
				}
			}
		}
		public bool HasOwnButton { get; set; }
		/// <summary>
		/// Разрешение/запрет записи нового значения в ValueIn
		/// </summary>
		public bool Editable { get; set; } = true;
		/// <summary>
		/// Маркер нахождения параметра в работе
		/// </summary>
		ParExecStates _ExecState;

		public ParExecStates ExecState
		{
			get { return _ExecState; }
			set
			{
				// The timestamp is refreshed on every assignment, even when the value does not
				// change, so a repeated status still reads as new. Only the notification is
				// skipped then.
				ExecStateDateTime = DateTime.Now; // всегда при обращении к установленному - лучшее что можно было придумать для совместимости с AT_Server и AT_WebAPI_Client - так как в последних - отлавливать момент обновления статусов объектов с использованием повторного движения событий сложно
				if (value == _ExecState)
					return;
				_ExecState = value;
				GlobalAdminToolsRuntimeContext.GetConfig().MainThreadDispatcher.Invoke(() => OnPropertyChanged(nameof(ExecState)));
			}
		}

		[ObservableProperty]
		private DateTime? _ExecStateDateTime;

		/// <summary>
		/// Создать копию отображаемого параметра с набором актуальных значений. Используется для создания связанных параметров в сообщениях.
		/// </summary>
		/// <returns>Копия параметра.</returns>
		public Parameter CreateCopy()
		{
			// State is assigned before GroupObj, so the copy's change handler returns early and
			// leaves the group's CheckAll alone. Each ParValue is a new object with its own
			// validator set, while Value, EditorObj and ValueUpdated refer to the same objects as
			// the source.
			return new Parameter
			{
				ParType = ParType,
				Editable = Editable,
				State = State,
				Visible = Visible,
				Caption = Caption,
				GroupObj = GroupObj,
				Values = new ObservableCollection<ParValue>(Values
					.Select(x => new ParValue
					(
						x.Validators?.ToList() ?? new List<ParValue.ValidationDelegate>()
					)
					{
						Editable = x.Editable,
						EditorObj = x.EditorObj,
						Value = x.Value,
						ValueUpdated = x.ValueUpdated
					}))
			};
		}

        void CheckGroupCheckAll()
		{
			if (GroupObj is null)
				return;
			if (GroupObj.Parameters.Count <= 0)
				return;
			// CheckAll becomes true only when all parameters share one state and it is Checked or
			// Executed. Checked, Executed, Checked gives false because the states differ. An empty
			// group leaves the box unchanged.
			var check = GroupObj.Parameters[0].State;
			foreach (var par in GroupObj.Parameters)
			{
				if (check != par.State)
				{
					// The prevent flag stops the group from writing the new value back to its
					// parameters.
					GroupObj.CheckAllChangedPrevent = true;
					GroupObj.CheckAll = false;
					GroupObj.CheckAllChangedPrevent = false;
					return;
				}
			}
			GroupObj.CheckAllChangedPrevent = true;
			GroupObj.CheckAll = check == ParStates.Checked || check == ParStates.Executed;
			GroupObj.CheckAllChangedPrevent = false;
		}

		/// <summary>
		/// Отображаемое название
		/// </summary>
		[ObservableProperty]
		public string _Caption = "";
		/// <summary>
		/// Типы параметра
		/// </summary>
		public ParTypes ParType { get; set; } = ParTypes.Read;
		/// <summary>
		/// Группа - привязчик объекта
		/// </summary>
		public Group GroupObj;
		/// <summary>
		/// Видимость параметра
		/// </summary>
		[ObservableProperty]
		public bool _Visible = true;
		/// <summary>
		/// Получение списка действительных для визуализации и ввода значений параметра - данные являются подписью или отображаются в комбо-боксе, для монолитного размещения 3 первых элемента являются - текущим, будущим и последним значением
		/// </summary>
		[ObservableProperty]
		private ObservableCollection<ParValue> _values = new();
		/// <summary>
		/// Маркер этого параметра для отображения в Панели результатов
		/// </summary>
		public bool ImportantFl;
	}
}
