#!/usr/bin/env bash
# Stand-in data of the product's back end for a run of the collector (Evope.Collector.exe): prints the seed file
# of stubs/ObdeTro.Backend with the logged-on user's employee (login upper-cased, as the collector sends it),
# active, with a journey and one AD field of its client, and that client's monitoring configuration.
#   usage: seed.sh > seed.json
cat <<JSON
{
  "activityemployee": [
    {
      "ActivityEmployeeID": 1,
      "Login": "$(id -un | tr '[:lower:]' '[:upper:]')",
      "StatusID": 1,
      "ExtendedColumn": {
        "ClientID": 1,
        "ProjectID": 1,
        "ClientStatusID": 1,
        "ClientEmployeeStatusID": 1,
        "Journey": { "StartTime": "08:00:00", "EndTime": "17:00:00" },
        "ClientADFields": [ { "ADField": "employeeNumber", "IdentificationTypeID": 7 } ]
      }
    }
  ],
  "clientactivityconfig": [
    { "ClientID": 1, "ProjectID": 1, "ActivityEmployeeID": 1, "MonitorControl": 1 }
  ]
}
JSON
