#!/usr/bin/env bash
# 构建全部项目，在 127.0.0.1:5080 启动替身 Metro 服务器，运行测试，再停止服务器
set -e
cd "$(dirname "$0")"
dotnet build Solredex.CC.slnx
dotnet stubs/MetroServer/bin/Debug/net10.0/MetroServer.dll --urls http://127.0.0.1:5080 &
server=$!
trap 'kill $server' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/5080) 2>/dev/null && break; sleep 0.2; done
dotnet test tests --no-build
