#!/usr/bin/env bash
# 编译并启动网站,再运行测试(测试通过 http://127.0.0.1:8080/ 访问网站)
set -e
cd "$(dirname "$0")"
./start.sh
dotnet test tests/SingleNovel.Tests
