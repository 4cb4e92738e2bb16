/*
 * Holds settings for each read-data strategy, and each subclass fixes its ReadDataStrategy value
 * through the base constructor. CopyFrom takes values only from an object of the same concrete
 * type and otherwise leaves the target unchanged. The file also defines an abstract page-data base
 * whose kind is set once.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace AtDataModel;

public class ReadDataStrategySettingsBase : ObservableObject
{
	public ReadDataStrategySettingsBase(ReadDataStrategy strategy) => Strategy = strategy;
	public ReadDataStrategy Strategy { get; }

	public virtual void CopyFrom(ReadDataStrategySettingsBase other)
	{
		// no op; do nothing
	}
}

public class ReadDataStrategySettingNone() : ReadDataStrategySettingsBase(ReadDataStrategy.none)
{
}
public class ReadDataStrategySettingSingle() : ReadDataStrategySettingsBase(ReadDataStrategy.Single)
{
}


public class ReadDataStrategySettingAll() : ReadDataStrategySettingsBase(ReadDataStrategy.All)
{
}
public partial class ReadDataStrategySettingDepth : ReadDataStrategySettingsBase
{
	public readonly IReadOnlyList<DateTimePeriodKind> Periods;

	public ReadDataStrategySettingDepth(DateTimePeriodKind[] periodKinds) : base(ReadDataStrategy.Depth)
	{
		// Copies the given array, so later changes made by the caller do not alter Periods.
		Periods = [.. periodKinds];
	}

	[ObservableProperty]
	private DateTimePeriodKind _selectedPeriodType;
	[ObservableProperty]
	private uint _depth;


	

	/// <summary>
	/// Periods is never copied, only the selected period and the depth; each generated setter
	/// raises PropertyChanged when its value changes.
	/// </summary>
	public override void CopyFrom(ReadDataStrategySettingsBase other)
	{
		if (other is not ReadDataStrategySettingDepth x)
		{
			return;
		}

		SelectedPeriodType = x.SelectedPeriodType;
		Depth = x.Depth;
	}
}

public partial class ReadDataStrategySettingInterval : ReadDataStrategySettingsBase
{
	public ReadDataStrategySettingInterval() : base(ReadDataStrategy.Interval)
	{
	}

	/// <summary>
	/// In System.Text.Json output, the generated From property is named from, and To below is named
	/// to.
	/// </summary>
	[ObservableProperty]
	[property: JsonPropertyName("from")]
	private DateTime? _from;

	[ObservableProperty]
	[property: JsonPropertyName("to")]
	private DateTime? _to;

	public override void CopyFrom(ReadDataStrategySettingsBase other)
	{
		if (other is not ReadDataStrategySettingInterval x)
		{
			return;
		}

		From = x.From;
		To = x.To;
	}
}

public abstract class PageDataBase : ObservableObject
{
	// основной тип страницы
	public readonly NodesTypes Kind;

	// копировать в целевую структуру значения только ViewModel свойств
	public abstract void CopySettingsTo(PageDataBase rec);

	// вызывается конструктором производного класса, чтобы задать базовые значения
	public PageDataBase(NodesTypes type = NodesTypes.Custom)
	{
		// Kind is readonly, so a page's type is fixed here and defaults to Custom.
		Kind = type;
	}
}
