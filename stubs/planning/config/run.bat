#!/bin/sh
# Stand-in for run.bat, the server batch of the planning software (not available here) that
# ReplanningExerciseServer.RunServer copies from its config folder (setting
# PlanningExercise.ConfigFolder) and runs in the PE folder after ExportToAscii.
# It writes input.dat, the input list the client tool reads on its standard input: the
# tReq_*/tOS_* files found in the folder. Exit code 0 = success.
LC_ALL=C ls tReq_*_rrc.txt tOS_rrc.txt 2>/dev/null > input.dat
exit 0
