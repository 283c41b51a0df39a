# make: builds the program, the stand-ins and the tests into bin/; make test: also runs the tests
# under Xvfb and prints one line "N passed, N failed".
RUNNER = $(firstword $(wildcard $(or $(NUGET_PACKAGES),$(HOME)/.nuget/packages)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe))

build:
	dotnet build tests/Tests.csproj
	gcc -shared -fPIC -o bin/libwininet.so stubs/wininet.c
	gcc -shared -fPIC -o bin/libptyserial.so stubs/ptyserial.c -ldl

test: build
	timeout -s KILL 1200 xvfb-run -a env LD_PRELOAD=$(CURDIR)/bin/libptyserial.so mono $(RUNNER) bin/Tests.dll -noshadow | tee bin/test.log
	@awk '/Total: /{gsub(",","");for(i=1;i<=NF;i++){if($$i=="Total:")t=$$(i+1);if($$i=="Failed:")f=$$(i+1);if($$i=="Errors:")e=$$(i+1)}} END{print t-f-e " passed, " f+e " failed"; exit (t==0||f+e>0)}' bin/test.log

.PHONY: build test
