// Reads an Azure DevOps work item saved as JSON and prints its main values.
using Newtonsoft.Json;
using TelteFen.Tools.DevOps;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <workitem.json>");
    return 1;
}

WorkItem item = JsonConvert.DeserializeObject<WorkItem>(File.ReadAllText(args[0]))!;
Console.WriteLine($"Id:          {item.id}");
Console.WriteLine($"Title:       {item.fields.SystemTitle}");
Console.WriteLine($"State:       {item.fields.SystemState}");
Console.WriteLine($"Assigned to: {item.fields.SystemAssignedTo?.displayName ?? "(nobody)"}");
Console.WriteLine($"Link:        {item._links.html.href}");
return 0;
