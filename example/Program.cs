/*
 * Initialises the process-wide runtime with a dispatcher that runs each action at once. It then
 * builds a tree of two nodes, whose first node carries a page with a single group of parameters,
 * and checks the whole tree from the root. Next it runs a job that walks the tree and marks every
 * checked parameter as executed successfully. Last, it prints the job's status caption.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace AtDataModel.Example;

/// <summary>
/// Joins the library as a caller does: hands in the dispatcher, builds a device tree, checks it
/// and runs a job over the checked parameters.
/// </summary>
public static class Program
{
    public static async Task Main(string[] args)
    {
        GlobalAdminToolsRuntimeContext.Init(new AdminToolsRuntimeConfig { MainThreadDispatcher = new ImmediateDispatcher() });

        // Command-line arguments, when any are given, replace the three default captions, and each
        // caption becomes one parameter of the group.
        var captions = args.Length > 0 ? args : ["Serial number", "Date and time", "Active energy"];
        var group = new Group { Caption = "Readings" };
        // GroupObj links each parameter back to the group that holds it.
        foreach (var caption in captions)
            group.Parameters.Add(new Parameter { Caption = caption, GroupObj = group });

        var root = new TreeNode
        {
            Caption = "Meter",
            TreeNodes = new()
            {
                new TreeNode { Caption = "Readings", PageObj = new Page { Groups = { group } } },
                new TreeNode { Caption = "Events" },
            },
        };

        // The tree tests show that setting this on the root checks every node, group and parameter
        // below it, so each parameter prints Checked.
        root.CheckAll = true;
        foreach (var parameter in group.Parameters)
            Console.WriteLine($"{parameter.Caption}: {parameter.State}");

        // The first delegate gives the job's name; the second is its body, which receives the
        // job's cancellation token.
        using var job = new AtJob(() => "Read checked parameters", cancellationToken =>
        {
            // Flattens the tree starting at the root; a node with null TreeNodes counts as a leaf,
            // and a node without a page adds no groups.
            var parameters = new[] { root }.LinearizeTree(node => node.TreeNodes ?? new())
                .SelectMany(node => node.PageObj?.Groups ?? new())
                .SelectMany(grp => grp.Parameters)
                .Where(parameter => parameter.State == ParStates.Checked);
            foreach (var parameter in parameters)
            {
                // Checked once per parameter, so a cancel stops the loop between two parameters.
                cancellationToken.ThrowIfCancellationRequested();
                parameter.ExecState = ParExecStates.Success;
                Console.WriteLine($"{parameter.Caption}: {parameter.ExecState}");
            }
            return Task.CompletedTask;
        });
        // Per the job tests, Execute ends with Status Complete and Progress 100 when the body
        // returns, and with Error when it throws, without rethrowing.
        await job.Execute();

        // The caption is read from the DisplayAttribute on the enum field named after the status;
        // for AtJobStatus.Complete the tests expect "Complete".
        var status = typeof(AtJobStatus).GetField(job.Status.ToString())!.GetCustomAttribute<DisplayAttribute>()!.GetName();
        Console.WriteLine($"{job.Name}: {status}, {job.Progress}%");
    }
}
