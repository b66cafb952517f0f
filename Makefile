# RegPro: build, test and run under Mono (see README.md)
STUBS := $(CURDIR)/stubs
RUN_ENV := MONO_IOMAP=all LD_PRELOAD=$(STUBS)/ini/libprofile.so PATH="$(STUBS):$$PATH"
EXE := src/bin/Release/net48/RegPro.exe

.PHONY: build test run

build:
	gcc -shared -fPIC -O2 -o stubs/ini/libprofile.so stubs/ini/profile.c
	dotnet build RegPro.sln -c Release

# The tests get an empty registry of their own (HOME and MONO_REGISTRY_PATH).
test: build
	reg=$$(mktemp -d) && $(RUN_ENV) HOME=$$reg MONO_REGISTRY_PATH=$$reg/machine \
	  xvfb-run -a dotnet test tests/RegPro.Tests/RegPro.Tests.csproj -c Release --no-build

run: build
	$(RUN_ENV) $(if $(DISPLAY),,xvfb-run -a) mono $(EXE)
