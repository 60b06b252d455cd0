#!/bin/sh
echo "Fabrikam Paint started"
